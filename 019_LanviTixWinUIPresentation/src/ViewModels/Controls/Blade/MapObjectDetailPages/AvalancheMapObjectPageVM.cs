/*
 * Backs the detail page for one avalanche map object: it fills the headline and the start–end text
 * from the model, then fetches missing details through the avalanche service and shows either the
 * description or an error. Four Visibility properties act as a small state machine, so at the end
 * of each load path exactly one of the downloading, details and error areas is visible. The map
 * button appears only when the model's bounding box is usable. ShowMapAsync uses that same box to
 * turn on the avalanche layer, zoom and center the map, then deselect the page. Failures in
 * loading, sharing and map showing are logged, not thrown.
 */
using Acme.Core;
using Acme.Core.Geo;
using Acme.Core.Helpers;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using LanviTix.Languages;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using ReactiveUI;
using System.Diagnostics;
using System.Threading.Tasks;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Models;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public partial class AvalancheMapObjectPageVM: MapObjectDetailPageVM<AvalancheMapObject>
{
	private string? _localizedHeadline;
	private string? _startEndTextBlockText;
	/// <summary>
	/// Visibility fields without an initializer start as Visible, the enum's zero value, until
	/// OnBladePageLoadedAsync sets them; only the error grid starts Collapsed.
	/// </summary>
	private Visibility _detailsScrollViewerVisibility;
	private Visibility _detailsErrorMessageGridVisibility = Visibility.Collapsed;
	private string? _descriptionTextBlockText;
	private Visibility _avalancheDetailsDownloadingGridVisibility;
	private Visibility _showMapVisibility;

    public ILanviTixLogger Logger { get; }
	public IClientSettings ClientSettings { get; }
	public ITectonicSettings TectonicSettings { get; }
	public IRelayCommand<string> ShutOffAlertTypeCommand { get; }

    public AvalancheMapObjectPageVM(ILanviTixLogger logger, IClientSettings clientSettings, ITectonicSettings tectonicSettings, 
		IFrameContainer frameContainer, AvalancheMapObject model, ISharingFileWindow sharingFileWindow, IAvalancheService avalancheService) 
		: base(frameContainer, model)
	{
		// The shut-off command is built from the clientSettings argument, before the properties
		// below are assigned.
		ShutOffAlertTypeCommand = CreateShutOffAlertTypeCommand(clientSettings);

		Logger = logger;
        ClientSettings = clientSettings;
        TectonicSettings = tectonicSettings;
        SharingFileWindow = sharingFileWindow;
        AvalancheService = avalancheService;
    }

	public override string Title => Localized.Tectonic.Avalanchemapobject.Header;

	/// <summary>
	/// Model may be null here, so a null CenterUrl is handed to ToSafeUri along with the logger and
	/// a label naming this property.
	/// </summary>
	public Uri? CenterUri => (Model?.CenterUrl).ToSafeUri(Logger, "AvalancheMapObjectPageVM.CenterUri");

    [RelayCommand]
    public void ShareDeepLink()
    {
	    try
	    {
		    // The deep link path embeds the model's Id, for example
		    // "layers/avalanches/details/42".
		    var uri = DeeplinkHelper.GenerateDeeplinkUri($"layers/avalanches/details/{Model.Id}", null);
            SharingFileWindow.TryShareUri(uri, Title, Localized.Presentation.Avalanchemapobjectpage.ShareAvalancheDetails);
	    }
	    catch (Exception exception)
	    {
		    // Sharing errors are only logged, so the command never throws into the UI.
		    Logger.LogException(exception);
	    }
    }

    public async override Task OnBladePageLoadedAsync()
    {
	    try
	    {
		    // Reset to the loading state first, so a reload never shows stale details, errors or a
		    // map button during the fetch.
		    AvalancheDetailsDownloadingGridVisibility = Visibility.Visible;
		    DetailsErrorMessageGridVisibility = Visibility.Collapsed;
		    DetailsScrollViewerVisibility = Visibility.Collapsed;
		    ShowMapVisibility = Visibility.Collapsed;
		    // Headline and start–end text come from data already on the model, so they show before
		    // any service call.
		    FillKnownDetails();

		    // A test object skips the service fetch, keeps the map button collapsed and marks its
		    // headline with the test format.
		    if (Model.IsTest)
		    {
			    LocalizedHeadline = Localized.Presentation.Avalanchemapobjectpage.TestPushNotifyHeadlineFormat(LocalizedHeadline ?? string.Empty);
				// The description falls back in order: current culture, then default language,
				// then the first stored value, then the localized "no details" text.
				DescriptionTextBlockText = Model.Descriptions[((LanviTix.WinUI.Core.Interfaces.IMapObjectV2)Model).CurrentCultureId] ??
                                            Model.Descriptions[Model.DefaultLanguage] ??
                                            Model.Descriptions.Values.Cast<string>().FirstOrDefault() ??
                                            Localized.Presentation.Avalanchemapobjectpage.NoAdditionalDetailsAvailable;

                AvalancheDetailsDownloadingGridVisibility = Visibility.Collapsed;
                DetailsErrorMessageGridVisibility = Visibility.Collapsed;
                DetailsScrollViewerVisibility = Visibility.Visible;

                return;
            }

            // The map button depends only on a retrieved bounding box. Missing details are fetched
            // first, then the box is checked.
            if (Model.AreFieldsRetrievedFromAvalancheService)
            {
                ShowMapVisibility = BoundingBoxHelper.IsUsableBoundingBox(Model.BoundingBox, out _, out _, out _, out _)
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
            else
            {
                // The service call fills the model in place, so BoundingBox and Descriptions are
                // read from the model afterwards.
                await Model.FillFetchDetailsAsync(Model, AvalancheService, Logger);
                ShowMapVisibility = BoundingBoxHelper.IsUsableBoundingBox(Model.BoundingBox, out _, out _, out _, out _)
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }

            DescriptionTextBlockText = Model.Descriptions[((LanviTix.WinUI.Core.Interfaces.IMapObjectV2)Model).CurrentCultureId] ?? 
                                        Model.Descriptions[Model.DefaultLanguage] ?? 
                                        Model.Descriptions.Values.Cast<string>().FirstOrDefault() ??
                                        Localized.Presentation.Avalanchemapobjectpage.NoAdditionalDetailsAvailable;
            
            AvalancheDetailsDownloadingGridVisibility = Visibility.Collapsed;
            DetailsErrorMessageGridVisibility = Visibility.Collapsed;
            DetailsScrollViewerVisibility = Visibility.Visible;
        }
	    catch (Exception exception)
	    {
		    // Any failure, including one from the fetch, leaves only the error grid visible and
		    // hides the map button.
		    Logger.LogException(exception);
            DetailsErrorMessageGridVisibility = Visibility.Visible;
            AvalancheDetailsDownloadingGridVisibility = Visibility.Collapsed;
            DetailsScrollViewerVisibility = Visibility.Collapsed;
            ShowMapVisibility = Visibility.Collapsed;

            // Breaks only when a debugger is attached, so release runs just log and go on.
            if (Debugger.IsAttached)
			    Debugger.Break();
		}
    }

    private void FillKnownDetails()
    {
        StartEndTextBlockText = MapObjectDetailHelper.BuildStartEndString(Model.Begin, Model.End);
        // The current-culture headline is used when its key exists; otherwise the default language
        // is lowercased before lookup.
        LocalizedHeadline = Model.Headlines.ContainsKey(((LanviTix.WinUI.Core.Interfaces.IMapObjectV2)Model).CurrentCultureId)
            ? Model.Headlines[((LanviTix.WinUI.Core.Interfaces.IMapObjectV2)Model).CurrentCultureId]
            : Model.Headlines[Model.DefaultLanguage.ToLower()];
    }

    public string? LocalizedHeadline
	{
		get => _localizedHeadline;
		// RaiseAndSetIfChanged raises a change notification only when the new value differs from
		// the stored one.
		set => this.RaiseAndSetIfChanged(ref _localizedHeadline, value);
	}
	
	public string? StartEndTextBlockText
	{
		get => _startEndTextBlockText;
		set => this.RaiseAndSetIfChanged(ref _startEndTextBlockText, value);
	}

	public Visibility DetailsScrollViewerVisibility
	{
		get => _detailsScrollViewerVisibility;
		set => this.RaiseAndSetIfChanged(ref _detailsScrollViewerVisibility, value);
	}

	public string? DescriptionTextBlockText
	{
		get => _descriptionTextBlockText;
		set => this.RaiseAndSetIfChanged(ref _descriptionTextBlockText, value);
	}

	public Visibility DetailsErrorMessageGridVisibility
	{
		get => _detailsErrorMessageGridVisibility;
		set => this.RaiseAndSetIfChanged(ref _detailsErrorMessageGridVisibility, value);
	}

    public Visibility AvalancheDetailsDownloadingGridVisibility
	{
		get => _avalancheDetailsDownloadingGridVisibility;
		set => this.RaiseAndSetIfChanged(ref _avalancheDetailsDownloadingGridVisibility, value);
	}
    
    public ISharingFileWindow SharingFileWindow { get; }
    
    public IAvalancheService AvalancheService { get; }

    [RelayCommand]
    public async Task ShowMapAsync()
    {
        try
        {
            // The page loader and this method make the same check, so the command does nothing if
            // the box is not usable.
            if (!BoundingBoxHelper.IsUsableBoundingBox(Model.BoundingBox, out var longMinimum, out var latMinimum, out var longMaximum, out var latMaximum))
                return;

            // The layer is switched on only when it is off, so no setting write is made if it is
            // already enabled.
            if (!TectonicSettings.IsAvalancheLayerEnabled)
                TectonicSettings.IsAvalancheLayerEnabled = true;

            // Zoom comes from the box extents, and the center is the midpoint of each axis.
            TectonicSettings.MapZoom = MapZoomSuggester.SuggestZoomFor(longMinimum, longMaximum, latMinimum, latMaximum);
            // The Point is built latitude first, then longitude.
            TectonicSettings.SetMapCenter(new Point(BoundingBoxHelper.GetCenterLatitude(latMinimum, latMaximum), BoundingBoxHelper.GetCenterLongitude(longMinimum, longMaximum)));
            WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
            // The hint message is sent and then the page is deselected, so the map becomes the
            // focus.
            IsSelected = false;
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    public Visibility ShowMapVisibility
    {
        get => _showMapVisibility;
        set => this.RaiseAndSetIfChanged(ref _showMapVisibility, value);
    }
}
