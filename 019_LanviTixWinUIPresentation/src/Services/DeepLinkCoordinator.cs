/*
 * Turns the link the app was opened with, held by the deep-link service, into a visible UI action.
 * It may first recenter the map, then switches on the target type to check a command-bar toggle,
 * send a blade or details message, or build a map object from link parameters and downloaded data.
 * ProcessDeeplinkAsync is the entry point and marks the link handled for every target except
 * Settings and CheckForUpdate. Most detail builders read "v" and "url", compare the version with
 * the one they support, and otherwise show the presenter's content-unavailable or update-required
 * dialog. Layer-activation links resolve a plan and either apply it on first run or wait for the
 * map and expose a confirmation flow for binding.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Alerts;
using LanviTix.WinUI.Core.Models.Earthquake;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using LanviTix.WinUI.Presentation.Enums.Blade;
using LanviTix.WinUI.Presentation.Interfaces;
using LanviTix.WinUI.Presentation.Utility;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.MapConfigConfirm;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using TectonicWinUI;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Models;
using TectonicWinUI.Models.Alerts;
using TectonicWinUI.Models.MapObjects;
using TectonicWinUI.Models.MapObjects.CameraStream;
using WinRT;
using DetailsBase = TectonicWinUI.Models.Alerts.DetailsBase;
using LanviTix.Languages;

namespace LanviTix.WinUI.Presentation.Services;

/// <summary>
/// A ReactiveObject so that MapConfigConfirmFlow and MapConfigConfirmVisibility raise change
/// notifications to bound views. It is disposable because of the pending map-ready subscriptions it
/// holds.
/// </summary>
public sealed class DeepLinkCoordinator : ReactiveObject, IDisposable
{
    /// <summary>
    /// Shortcut to the main-page localized strings that the storm chaser dialogs use for their
    /// titles and messages.
    /// </summary>
    private static Localized.PresentationResources.MainpageResources Mainpage => Localized.Presentation.Mainpage;

    private readonly IDeepLinkService _deepLinkService;
    private readonly IDeepLinkPresenter _presenter;
    private readonly ICommandBarVM _commandBarVM;
    private readonly IMessenger _messenger;
    private readonly ITectonicSettings _tectonicSettings;
    private readonly IClientSettings _clientSettings;
    private readonly IIdentityServices _identityServices;
    private readonly IStringResourceObtainer _stringResourceObtainer;
    private readonly ILanviTixLogger _logger;
    private readonly IEarthquakeService<EarthquakeNewsArticle> _earthquakeService;
    private readonly IHttpClientService _downloadService;
    private readonly IPoweroutageService _poweroutageService;
    private readonly IStormChaserVideoService _stormChaserVideoService;
    private readonly IAvalancheService _avalancheService;
    private readonly IStreamologyVideoService _streamologyVideoService;
    /// <summary>
    /// Holds the map-ready subscriptions that TryApplyLayerDeepLink creates, so Dispose can end any
    /// that have not fired yet.
    /// </summary>
    private readonly CompositeDisposable _disposables = new();

    /// <summary>
    /// Fixed to MapLoaded, so WhenMapReady always takes its default branch and waits for
    /// IsTectonicInitialized. The radar-based strategies are reached only by changing this value.
    /// </summary>
    private static readonly MapReadyStrategy _mapReadyStrategy = MapReadyStrategy.MapLoaded;
    /// <summary>
    /// Read only by the FirstRadarLoadThenSettle branch, which delays the first radar-load signal
    /// by this long.
    /// </summary>
    private static readonly TimeSpan _mapReadySettleDelay = TimeSpan.FromMilliseconds(750);

    /// <summary>
    /// Set by the owner to a stream of map-loaded flags. The default Never emits nothing, so the
    /// radar-based strategies would wait indefinitely while it is left unset.
    /// </summary>
    public IObservable<bool> PrimaryMapLoaded { get; set; } = Observable.Never<bool>();

    /// <summary>
    /// Only stores its dependencies; no work is done until ProcessDeeplinkAsync is called.
    /// </summary>
    public DeepLinkCoordinator(IDeepLinkService deepLinkService, IDeepLinkPresenter presenter, ICommandBarVM commandBarVM,
        IMessenger messenger, ITectonicSettings tectonicSettings, IClientSettings clientSettings, IIdentityServices identityServices,
        IStringResourceObtainer stringResourceObtainer, ILanviTixLogger logger, IEarthquakeService<EarthquakeNewsArticle> earthquakeService,
        IHttpClientService downloadService, IPoweroutageService poweroutageService, IStormChaserVideoService stormChaserVideoService,
        IAvalancheService avalancheService, IStreamologyVideoService streamologyVideoService)
    {
        _deepLinkService = deepLinkService;
        _presenter = presenter;
        _commandBarVM = commandBarVM;
        _messenger = messenger;
        _tectonicSettings = tectonicSettings;
        _clientSettings = clientSettings;
        _identityServices = identityServices;
        _stringResourceObtainer = stringResourceObtainer;
        _logger = logger;
        _earthquakeService = earthquakeService;
        _downloadService = downloadService;
        _poweroutageService = poweroutageService;
        _stormChaserVideoService = stormChaserVideoService;
        _avalancheService = avalancheService;
        _streamologyVideoService = streamologyVideoService;
    }

    /// <summary>
    /// Applies the location before the target, so a link that carries both coordinates and a detail
    /// target recenters the map first. Each awaited branch finishes its builder or dialog before
    /// WasHandled is set, so the flag flips only after the user has seen the outcome.
    /// </summary>
    public async Task ProcessDeeplinkAsync()
    {
        if (_deepLinkService.HasLocation)
        {
            // A missing latitude or longitude becomes 0.0 through GetValueOrDefault, so
            // HasLocation is the only guard on these values.
            var p = new Acme.Core.Geo.Point(_deepLinkService.Latitude.GetValueOrDefault(), _deepLinkService.Longitude.GetValueOrDefault());
            _tectonicSettings.SetMapCenter(p);
            // Sent on the default weak-reference messenger, not on the injected _messenger, so
            // only recipients registered on the default instance receive the hint.
            WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
        }

        switch (_deepLinkService.DeepLinkTarget)
        {
            case DeepLinkTargetType.Forecast:
                // Panels are opened only by setting command-bar toggle flags; what each flag shows
                // is decided by the command bar view model.
                _commandBarVM.IsForecastToggleButtonChecked = true;
                _deepLinkService.WasHandled = true;
                break;
            // Unlike every other case, these two targets leave WasHandled as it was.
            case DeepLinkTargetType.Settings:
            case DeepLinkTargetType.CheckForUpdate:
                _commandBarVM.IsAppSettingsToggleButtonChecked = true;
                break;
            case DeepLinkTargetType.Connect:
                _commandBarVM.IsAppSettingsToggleButtonChecked = true;
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.Layers:
                // Either just opens the layer pane or builds and applies a layer activation plan;
                // see TryApplyLayerDeepLink.
                TryApplyLayerDeepLink(_deepLinkService);
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.MapType:
                _commandBarVM.IsMapTypeToggleButtonChecked = true;
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.Photos:
                // The upload toggle is checked only when its button is visible. With a hidden
                // button no pane opens, yet the link still counts as handled.
                if (_commandBarVM.IsUploadToggleButtonVisibility == Microsoft.UI.Xaml.Visibility.Visible)
                    _commandBarVM.IsUploadToggleButtonChecked = true;
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.Video:
                _commandBarVM.IsVideoToggleButtonChecked = true;
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.Share:
                // Same visibility rule as Photos: a hidden share button leaves the toggle alone.
                if (_commandBarVM.IsShareToggleButtonVisibility == Microsoft.UI.Xaml.Visibility.Visible)
                    _commandBarVM.IsShareToggleButtonChecked = true;
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.MapObjectDetails_StreamologyCamera:
                {
                    // Without camera_name nothing is shown and no dialog appears, but the link is
                    // still marked handled.
                    if (_deepLinkService.Parameters.TryGetValue("camera_name", out var cameraName))
                        await TryCreateCameraMapObjectFromNameAsync(cameraName);
                    _deepLinkService.WasHandled = true;
                    break;
                }
            case DeepLinkTargetType.MapObjectDetails_Avalanche:
                {
                    // Avalanche links carry a plain id instead of the v/url pair that most detail
                    // targets use, and a missing id goes straight to content unavailable.
                    if (_deepLinkService.Parameters.TryGetValue("id", out var avalancheId))
                        await TryCreateAvalancheMapObjectFromIdAsync(avalancheId);
                    else
                        await _presenter.ShowContentUnavailableAsync();
                    _deepLinkService.WasHandled = true;
                    break;
                }
            case DeepLinkTargetType.MapObjectDetails_StormChaserVideo:
                {
                    await TryCreateStormChaserVideoMOFromStreamerIdentityAsync();
                    _deepLinkService.WasHandled = true;
                    break;
                }
            case DeepLinkTargetType.MapObjectDetails_Earthquake:
                {
                    await TryCreateEarthquakeAsync();
                    _deepLinkService.WasHandled = true;
                    break;
                }
            case DeepLinkTargetType.MapObjectDetails_MesoscaleDiscussion:
                {
                    await TryOpenMesoscaleDiscussionDetailAsync();
                    _deepLinkService.WasHandled = true;
                    break;
                }
            case DeepLinkTargetType.MapObjectDetails_MeteorologyNote:
                {
                    await TryOpenMeteorologyNoteDetailAsync();
                    _deepLinkService.WasHandled = true;
                    break;
                }
            case DeepLinkTargetType.SpcOutlook_Layer:
                {
                    // The whole parameter dictionary is passed unfiltered as the payload of the
                    // blade navigation to the SPC outlook page.
                    _messenger.Send(new BladeNavigationMessage(BladeSectionType.Layers, typeof(SpcOutlookPage), _deepLinkService.Parameters));
                    _deepLinkService.WasHandled = true;
                    break;
                }
            case DeepLinkTargetType.ContentUnavailable:
                {
                    await _presenter.ShowContentUnavailableAsync();
                    _deepLinkService.WasHandled = true;
                    break;
                }
            case DeepLinkTargetType.MapObjectDetails_WeatherAlerts:
                await TryCreateWeatherAlertsAsync();
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.MapObjectDetails_TropicalCyclones:
                await TryCreateTropicalCyclonesAsync();
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.MapObjectDetails_Poweroutages:
                await TryCreatePoweroutageAsync();
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.MapObjectDetails_Wildfire:
                await TryOpenWildfireDetailAsync();
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.WeatherTeletronix:
                // This target always gets the content-unavailable dialog.
                await _presenter.ShowContentUnavailableAsync();
                _deepLinkService.WasHandled = true;
                break;
            case DeepLinkTargetType.UpdateRequired:
                await _presenter.ShowUpdateRequiredAsync();
                _deepLinkService.WasHandled = true;
                break;
            // None and any value not listed here are simply marked handled, with no UI change.
            case DeepLinkTargetType.None:
            default:
                _deepLinkService.WasHandled = true;
                break;
        }
    }

    /// <summary>
    /// Every successful detail builder ends here. The message wraps the object in a one-element
    /// collection.
    /// </summary>
    private void ShowDetails(IMapObject mapObject) =>
        _messenger.Send(new ShowMapObjectDetailsMessage([mapObject]));

    /// <summary>
    /// Links with no "activate" segment at index 1 only open the layer pane. Activation links parse
    /// the layers and mapType parameters, resolve them against client settings, map settings and
    /// the license into a plan, and then either apply the plan or ask the user to confirm it.
    /// </summary>
    private void TryApplyLayerDeepLink(IDeepLinkService deepLinkService)
    {
        if (!deepLinkService.IsSegmentAtIndex(1, "activate"))
        {
            _commandBarVM.IsLayerToggleButtonChecked = true;
            return;
        }

        // The return values are ignored: an absent parameter leaves its raw string null, and that
        // null is handed to the parsers.
        deepLinkService.Parameters.TryGetValue("layers", out var layersRaw);
        deepLinkService.Parameters.TryGetValue("mapType", out var mapTypeRaw);

        // ParseList applies TryParseLayerToken to the raw layers value, and ParseSingle applies
        // TryParseMapTypeToken to the single map type value.
        var layers = Utility.DeepLinkHelper.LayerActivation.DeepLinkTokenParser
            .ParseList<AcmeLayerIdV3Type>(layersRaw, Utility.DeepLinkHelper.LayerActivation.TryParseLayerToken);
        var mapType = Utility.DeepLinkHelper.LayerActivation.DeepLinkTokenParser
            .ParseSingle<MapTileTypeEnum>(mapTypeRaw, Utility.DeepLinkHelper.LayerActivation.TryParseMapTypeToken);

        var activation = new MapConfigActivation(
            _clientSettings,
            _tectonicSettings,
            _identityServices.LicenseService);
        // When the resolved plan is empty, the method returns without opening the layer pane or
        // starting any confirmation.
        var plan = activation.Resolve(layers, mapType);

        if (plan.IsEmpty)
            return;

        // On first run the plan is applied at once, with no confirmation step and no wait for the
        // map.
        if (SystemInformation.IsFirstRun)
        {
            activation.Apply(plan);
            return;
        }

        // Take(1) ends the subscription after the first ready signal. DisposeWith ties the
        // subscription to this coordinator, so disposing before the map is ready drops the pending
        // confirmation.
        WhenMapReady()
            .Take(1)
            .Subscribe(_ => StartMapConfigConfirmFlow(plan, activation))
            .DisposeWith(_disposables);
    }

    /// <summary>
    /// Publishes the flow only if Start succeeds. A failed start unsubscribes at once, so the
    /// discarded flow keeps no delegate pointing back at this coordinator.
    /// </summary>
    private void StartMapConfigConfirmFlow(MapConfigActivationPlan plan, MapConfigActivation activation)
    {
        var confirmFlow = new MapConfigConfirmFlow(plan, activation);
        // Subscribing before Start means a step change raised inside Start is already observed by
        // the handler.
        confirmFlow.StepChanged += MapConfigConfirmFlow_StepChanged;

        if (!confirmFlow.Start())
        {
            confirmFlow.StepChanged -= MapConfigConfirmFlow_StepChanged;
            return;
        }

        // The setter raises change notifications for both the flow and its visibility, which shows
        // the confirmation UI.
        MapConfigConfirmFlow = confirmFlow;
    }

    /// <summary>
    /// Ignores events while the flow is still active. Once it ends, the handler unsubscribes and
    /// clears the property only if it still holds this same flow, so a newer flow that replaced it
    /// stays visible.
    /// </summary>
    private void MapConfigConfirmFlow_StepChanged(object? sender, EventArgs e)
    {
        if (sender is not MapConfigConfirmFlow confirmFlow)
            return;

        if (confirmFlow.IsActive)
            return;

        confirmFlow.StepChanged -= MapConfigConfirmFlow_StepChanged;

        if (ReferenceEquals(MapConfigConfirmFlow, confirmFlow))
            MapConfigConfirmFlow = null;
    }

    /// <summary>
    /// The current confirmation flow for the view to bind to, or null when none is showing. The
    /// setter uses the C# field keyword for its backing store.
    /// </summary>
    public MapConfigConfirmFlow? MapConfigConfirmFlow
    {
        get;
        private set
        {
            this.RaiseAndSetIfChanged(ref field, value);
            // MapConfigConfirmVisibility is computed from this property, so it is notified on
            // every set, even when RaiseAndSetIfChanged found no change.
            this.RaisePropertyChanged(nameof(MapConfigConfirmVisibility));
        }
    }

    /// <summary>
    /// Collapsed while no flow is set and Visible while one is.
    /// </summary>
    public Microsoft.UI.Xaml.Visibility MapConfigConfirmVisibility =>
        MapConfigConfirmFlow is null ? Microsoft.UI.Xaml.Visibility.Collapsed : Microsoft.UI.Xaml.Visibility.Visible;

    /// <summary>
    /// Emits Unit when the map counts as ready under the chosen strategy. In the MapLoaded branch,
    /// WhenAnyValue emits the current IsTectonicInitialized value first and then each change, and
    /// Where drops false values. A map that is already initialized therefore signals as soon as the
    /// stream is subscribed.
    /// </summary>
    private IObservable<Unit> WhenMapReady() => _mapReadyStrategy switch
    {
        MapReadyStrategy.FirstRadarLoad => WhenFirstRadarLoad(),
        MapReadyStrategy.FirstRadarLoadThenSettle => WhenFirstRadarLoad().Delay(_mapReadySettleDelay).ObserveOn(SynchronizationContext.Current ?? new SynchronizationContext()), // back on the UI thread that asks
        _ => _tectonicSettings.WhenAnyValue(ts => ts.IsTectonicInitialized)
            .Where(initialized => initialized)
            .Select(_ => Unit.Default),
    };

    /// <summary>
    /// Keeps only the true values from the owner-supplied PrimaryMapLoaded stream.
    /// </summary>
    private IObservable<Unit> WhenFirstRadarLoad() =>
        PrimaryMapLoaded.Where(loaded => loaded).Select(_ => Unit.Default);

    /// <summary>
    /// Mesoscale links need both v and url. A version below 2 or a v that does not parse shows
    /// content unavailable, exactly 2 maps the url through UrlBackedDetailRouter, and anything
    /// higher asks the user to update. Example: v=3 parses, is neither below 2 nor equal to 2, so
    /// ShowUpdateRequiredAsync runs.
    /// </summary>
    private async Task TryOpenMesoscaleDiscussionDetailAsync()
    {
        try
        {
            if (!_deepLinkService.Parameters.TryGetValue("v", out var versionRaw) ||
                !_deepLinkService.Parameters.TryGetValue("url", out var contentUrlRaw))
            {
                await _presenter.ShowContentUnavailableAsync();
                return;
            }

            if (int.TryParse(versionRaw, out var version))
            {
                if (version < 2)
                {
                    await _presenter.ShowContentUnavailableAsync();
                    return;
                }

                if (version == 2)
                {
                    // A null result means the router could not turn the url into a detail object.
                    var mappedObject = UrlBackedDetailRouter.MesoscaleFromDetailsUrl(contentUrlRaw);
                    if (mappedObject is null)
                    {
                        await _presenter.ShowContentUnavailableAsync();
                        return;
                    }

                    ShowDetails(mappedObject);
                    return;
                }


                await _presenter.ShowUpdateRequiredAsync();
                return;
            }

            await _presenter.ShowContentUnavailableAsync();
        }
        catch (Exception ex)
        {
            // Any exception thrown by the router or the presenter is logged and turned into the
            // content-unavailable dialog.
            _logger.LogException(ex);
            await _presenter.ShowContentUnavailableAsync();
        }
    }

    private async Task TryOpenMeteorologyNoteDetailAsync()
    {
        try
        {
            // No version check here. A missing id reaches the router as null, and a null result
            // from the router shows content unavailable.
            _deepLinkService.Parameters.TryGetValue("id", out var id);
            var mappedObject = UrlBackedDetailRouter.MeteorologyNoteFromId(id);
            if (mappedObject is null)
            {
                await _presenter.ShowContentUnavailableAsync();
                return;
            }

            ShowDetails(mappedObject);
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
            await _presenter.ShowContentUnavailableAsync();
        }
    }

    /// <summary>
    /// Uses the same v/url gate as the mesoscale handler, with 2 as the supported version. The url
    /// is downloaded through the earthquake service and wrapped into an Earthquake map object, and
    /// a null download shows content unavailable.
    /// </summary>
    private async Task TryCreateEarthquakeAsync()
    {
        try
        {
            if (!_deepLinkService.Parameters.TryGetValue("v", out var versionRaw) ||
                !_deepLinkService.Parameters.TryGetValue("url", out var urlLink))
            {
                await _presenter.ShowContentUnavailableAsync();
                return;
            }

            if (int.TryParse(versionRaw, out var version))
            {
                if (version < 2)
                {
                    await _presenter.ShowContentUnavailableAsync();
                    return;
                }

                if (version == 2)
                {
                    var earthquakeInfo = await _earthquakeService.GetEarthquakeInfoAsync(urlLink);
                    if (earthquakeInfo != null)
                    {
                        // Builds a minimal feature-shaped object, properties.detail plus
                        // properties.magnitude, to hand to the Earthquake constructor.
                        var properties = new Newtonsoft.Json.Linq.JObject()
                        {
                            ["detail"] = urlLink,
                            ["magnitude"] = earthquakeInfo.Magnitude
                        };
                        var obj = new Newtonsoft.Json.Linq.JObject()
                        {
                            ["properties"] = properties
                        };
                        // Attaches the info downloaded above and sets AreDetailsAlreadyRetrieved,
                        // so the object carries its details from the moment it is created.
                        var earthquakeObjMO = new Earthquake(obj, _stringResourceObtainer)
                        {
                            AreDetailsAlreadyRetrieved = true,
                            EarthquakeInfo = earthquakeInfo
                        };
                        ShowDetails(earthquakeObjMO);
                    }
                    else
                    {
                        await _presenter.ShowContentUnavailableAsync();
                    }
                    return;
                }

                await _presenter.ShowUpdateRequiredAsync();
                return;
            }

            await _presenter.ShowContentUnavailableAsync();
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
            await _presenter.ShowContentUnavailableAsync();
        }
    }

    /// <summary>
    /// Tropical cyclone links require version 3. Paid-tier users get the cyclone built from the url
    /// and shown as details. Other users see a teaser, and content unavailable appears only when
    /// the teaser returns false. Example: v=3 on a free tier calls ShowTropicalCycloneTeaserAsync,
    /// v=4 shows update required, and v=2 or a non-numeric v shows content unavailable.
    /// </summary>
    private async Task TryCreateTropicalCyclonesAsync()
    {
        try
        {
            const int TropicalCyclonesV3RequiredVersion = 3;
            if (!_deepLinkService.Parameters.TryGetValue("v", out var versionRaw) ||
                !_deepLinkService.Parameters.TryGetValue("url", out var urlLink))
            {
                await _presenter.ShowContentUnavailableAsync();
                return;
            }

            if (int.TryParse(versionRaw, out var version))
            {
                if (version < TropicalCyclonesV3RequiredVersion)
                {
                    await _presenter.ShowContentUnavailableAsync();
                    return;
                }

                if (version == TropicalCyclonesV3RequiredVersion)
                {
                    if (_identityServices.LicenseService.HasMinimumPaidTier())
                    {
                        // Null only when the download returned nothing; see
                        // CreateTropicalCycloneAsync.
                        var mappedHurricane = await CreateTropicalCycloneAsync(urlLink);
                        if (mappedHurricane is not null)
                        {
                            if (_identityServices.LicenseService.HasMinimumPaidTier())
                            {
                                ShowDetails(mappedHurricane);
                            }
                        }
                        else
                        {
                            await _presenter.ShowContentUnavailableAsync();
                            return;
                        }
                    }
                    else
                    {
                        var teaserResult = await _presenter.ShowTropicalCycloneTeaserAsync(urlLink);
                        if (!teaserResult)
                        {
                            await _presenter.ShowContentUnavailableAsync();
                            return;
                        }
                    }
                }
                else
                {
                    await _presenter.ShowUpdateRequiredAsync();
                    return;
                }
            }
            else
            {
                await _presenter.ShowContentUnavailableAsync();
            }
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
            await _presenter.ShowContentUnavailableAsync();
        }
    }

    private async Task TryCreatePoweroutageAsync()
    {
        // Resolve the title from the power outage feed by matching the feature whose Properties.Content == url.
        // Falls back to null if the API is unreachable — the WebView still renders the content.
        try
        {
            // Only url is required here, with no version check. The title lookup catches its own
            // failures, so the details open even when the title comes back null.
            if (_deepLinkService.Parameters.TryGetValue("url", out var url))
            {
                var title = await TryToGetPoweroutageTitleAsync(url);
                var poweroutageInfo = new PowerOutageInfo() { WebviewSourceUrl = url, Title = title };
                ShowDetails(poweroutageInfo);

            }
            else
            {
                await _presenter.ShowContentUnavailableAsync();
            }
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
            await _presenter.ShowContentUnavailableAsync();
        }
    }

    private async Task TryOpenWildfireDetailAsync()
    {
        try
        {
            // Wildfire details need only a url that is present and not blank.
            if (!_deepLinkService.Parameters.TryGetValue("url", out var detailUrlRaw) || string.IsNullOrWhiteSpace(detailUrlRaw))
            {
                await _presenter.ShowContentUnavailableAsync();
                return;
            }

            // The url goes into properties.detail of a minimal object handed to the Wildfire
            // constructor.
            var properties = new Newtonsoft.Json.Linq.JObject()
            {
                ["detail"] = detailUrlRaw
            };
            var obj = new Newtonsoft.Json.Linq.JObject()
            {
                ["properties"] = properties
            };

            ShowDetails(new Wildfire(obj, _stringResourceObtainer));
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
            await _presenter.ShowContentUnavailableAsync();
        }
    }

    /// <summary>
    /// Returns null for a url that is not absolute, a missing or empty feed, no matching feature,
    /// or any exception. Matching compares parsed Uri objects, not raw strings, so differences that
    /// Uri equality tolerates, such as letter case in the scheme or host, still match.
    /// </summary>
    private async Task<string?> TryToGetPoweroutageTitleAsync(string contentUrl)
    {
        try
        {
            if (!Uri.TryCreate(contentUrl, UriKind.Absolute, out var contentUri))
                return null;

            var featureCollection = await _poweroutageService.GetPoweroutageFeatureCollectionAsync();
            var feature = featureCollection?.Features?.FirstOrDefault(f =>
                Uri.TryCreate(f?.Properties?.Content, UriKind.Absolute, out var fUri) && contentUri.Equals(fUri));
            return feature?.Properties?.Title;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Downloads the cyclone details as HurricaneDetailsV3 and maps them into a HurricaneV3 map
    /// object. The Tectonic fields get fixed values, and the icon fields come from the title or the
    /// wind speed. Returns null only when the download yields null.
    /// </summary>
    private async Task<HurricaneV3?> CreateTropicalCycloneAsync(string urlLink)
    {
        var hurricaneDetailsV3 = await _downloadService.GetDataAsync<HurricaneDetailsV3>(urlLink);
        if (hurricaneDetailsV3 is null)
            return null;

        var (iconGlyph, iconText, iconColor) = GetTropicalCycloneDisplayValues(hurricaneDetailsV3);

        // MswKph is formatted with the invariant culture, so the string does not depend on the
        // user's locale. A missing Id, TS or UtcOffset becomes an empty string, and Name falls
        // back to Id.
        return new HurricaneV3
        {
            Basin = GetTropicalCycloneBasin(hurricaneDetailsV3.Id),
            Details = urlLink,
            FeatureType = "Current",
            Fill = "#1a1a1a1a",
            IconColor = iconColor,
            IconGlyph = iconGlyph,
            IconText = iconText,
            MswKph = hurricaneDetailsV3.MswKph?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty,
            Name = hurricaneDetailsV3.Name ?? hurricaneDetailsV3.Id ?? string.Empty,
            Rotation = GetTropicalCycloneRotation(hurricaneDetailsV3.Id),
            Stroke = "#ffb3b3b3",
            TectonicDedupId = hurricaneDetailsV3.Id ?? string.Empty,
            TectonicGeojsonFeatureId = hurricaneDetailsV3.Id ?? string.Empty,
            TectonicHoverable = "false",
            TectonicObjectType = "hurricane3",
            TectonicParsedFillColor = "437918234",
            TectonicParsedStrokeColor = "4289967027",
            TectonicTappable = "true",
            TS = hurricaneDetailsV3.TS ?? string.Empty,
            UtcOffset = hurricaneDetailsV3.UtcOffset ?? string.Empty,
            IsHurricaneDetailsDownloaded = true,
            HurricaneDetails = hurricaneDetailsV3
        };
    }

    /// <summary>
    /// Uses the English title, else the first title, else an empty string. An explicit category in
    /// the title wins. Post Tropical is tested before Tropical Storm, so a title containing both
    /// resolves as post-tropical. A title that only says Hurricane or Typhoon uses the wind speed,
    /// or category 1 when there is none, and any other title goes to the wind-speed mapping.
    /// Example: "Super Typhoon" with MswKph 200 gives ("Hurricane", "3", ...).
    /// </summary>
    private static (string IconGlyph, string IconText, string IconColor) GetTropicalCycloneDisplayValues(HurricaneDetailsV3 hurricaneDetailsV3)
    {
        var title = hurricaneDetailsV3.Titles?.FirstOrDefault(e => e.Id == "en")?.Title
            ?? hurricaneDetailsV3.Titles?.FirstOrDefault()?.Title
            ?? string.Empty;

        if (title.Contains("Category 5", StringComparison.OrdinalIgnoreCase))
            return ("Hurricane", "5", "#6319A1");
        if (title.Contains("Category 4", StringComparison.OrdinalIgnoreCase))
            return ("Hurricane", "4", "#CE0587");
        if (title.Contains("Category 3", StringComparison.OrdinalIgnoreCase))
            return ("Hurricane", "3", "#C8191E");
        if (title.Contains("Category 2", StringComparison.OrdinalIgnoreCase))
            return ("Hurricane", "2", "#BD6614");
        if (title.Contains("Category 1", StringComparison.OrdinalIgnoreCase))
            return ("Hurricane", "1", "#BD9714");
        if (title.Contains("Post Tropical", StringComparison.OrdinalIgnoreCase))
            return ("PostTropicalCyclone", "X", "#AAAAAA");
        if (title.Contains("Tropical Storm", StringComparison.OrdinalIgnoreCase))
            return ("TropicalStorm", "S", "#7BB109");
        if (title.Contains("Tropical Depression", StringComparison.OrdinalIgnoreCase))
            return ("TropicalDepression", "D", "#14BC86");

        if (title.Contains("Hurricane", StringComparison.OrdinalIgnoreCase) ||
            title.Contains("Typhoon", StringComparison.OrdinalIgnoreCase))
        {
            return hurricaneDetailsV3.MswKph.HasValue
                ? GetTropicalCycloneDisplayValues(hurricaneDetailsV3.MswKph)
                : ("Hurricane", "1", "#BD9714");
        }

        return GetTropicalCycloneDisplayValues(hurricaneDetailsV3.MswKph);
    }

    /// <summary>
    /// Wind-speed mapping in km/h; the first lower bound that matches wins. Example: 200 is below
    /// 209 but at least 178, so it gives category 3. A value of 50, or null, which matches no
    /// relational pattern, falls through to tropical depression.
    /// </summary>
    private static (string IconGlyph, string IconText, string IconColor) GetTropicalCycloneDisplayValues(int? mswKph) => mswKph switch
    {
        >= 252 => ("Hurricane", "5", "#6319A1"),
        >= 209 => ("Hurricane", "4", "#CE0587"),
        >= 178 => ("Hurricane", "3", "#C8191E"),
        >= 154 => ("Hurricane", "2", "#BD6614"),
        >= 119 => ("Hurricane", "1", "#BD9714"),
        >= 63 => ("TropicalStorm", "S", "#7BB109"),
        _ => ("TropicalDepression", "D", "#14BC86"),
    };

    /// <summary>
    /// Derives the basin from the id prefix, ignoring case, and returns an empty string for a blank
    /// or unknown id. Example: an id starting "ep05" gives EastPacific.
    /// </summary>
    private static string GetTropicalCycloneBasin(string? id)
    {
        if (string.IsNullOrWhiteSpace(id))
            return string.Empty;

        if (id.StartsWith("AL", StringComparison.OrdinalIgnoreCase))
            return "NorthAtlantic";
        if (id.StartsWith("EP", StringComparison.OrdinalIgnoreCase))
            return "EastPacific";
        if (id.StartsWith("CP", StringComparison.OrdinalIgnoreCase))
            return "CentralPacific";
        if (id.StartsWith("NWP", StringComparison.OrdinalIgnoreCase))
            return "NorthWestPacific";
        if (id.StartsWith("SIO", StringComparison.OrdinalIgnoreCase))
            return "SouthIndianOcean";
        if (id.StartsWith("SHP", StringComparison.OrdinalIgnoreCase))
            return "SouthPacific";

        return string.Empty;
    }

    /// <summary>
    /// Clockwise only for the SIO and SHP prefixes, which GetTropicalCycloneBasin maps to the South
    /// Indian Ocean and South Pacific. Every other non-blank id is Anticlockwise, and a blank id
    /// gives an empty string.
    /// </summary>
    private static string GetTropicalCycloneRotation(string? id)
    {
        if (string.IsNullOrWhiteSpace(id))
            return string.Empty;

        return id.StartsWith("SIO", StringComparison.OrdinalIgnoreCase) ||
               id.StartsWith("SHP", StringComparison.OrdinalIgnoreCase)
            ? "Clockwise"
            : "Anticlockwise";
    }

    /// <summary>
    /// Generic form of the v/url gate: it takes the supported version and a builder for the url,
    /// and it has the same outcomes as the specific handlers in this class.
    /// </summary>
    private async Task VerifyVersionTryCreateMapObjectAsync(int expectedVersion, Func<string, Task<IMapObject?>> createMapObjectByUrllinkFunc)
    {
        try
        {
            if (!_deepLinkService.Parameters.TryGetValue("v", out var versionRaw) ||
                !_deepLinkService.Parameters.TryGetValue("url", out var urlLink))
            {
                await _presenter.ShowContentUnavailableAsync();
                return;
            }

            if (int.TryParse(versionRaw, out var version))
            {
                if (version < expectedVersion)
                {
                    await _presenter.ShowContentUnavailableAsync();
                    return;
                }

                if (version == expectedVersion)
                {
                    var mappedObject = await createMapObjectByUrllinkFunc(urlLink);
                    if (mappedObject != null)
                    {
                        ShowDetails(mappedObject);
                    }
                    else
                    {
                        await _presenter.ShowContentUnavailableAsync();
                    }
                    return;
                }

                await _presenter.ShowUpdateRequiredAsync();
                return;
            }

            await _presenter.ShowContentUnavailableAsync();
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
            await _presenter.ShowContentUnavailableAsync();
        }
    }

    /// <summary>
    /// Weather alerts pass the same gate with 2 as the supported version, then pick a parser from
    /// the downloaded alert's tag.
    /// </summary>
    private async Task TryCreateWeatherAlertsAsync()
    {
        try
        {
            if (!_deepLinkService.Parameters.TryGetValue("v", out var versionRaw) ||
                !_deepLinkService.Parameters.TryGetValue("url", out var urlLink))
            {
                await _presenter.ShowContentUnavailableAsync();
                return;
            }

            if (int.TryParse(versionRaw, out var version))
            {
                if (version < 2)
                {
                    await _presenter.ShowContentUnavailableAsync();
                    return;
                }

                if (version == 2)
                {
                    var mappedObject = await GetWeatherAlertMapObjectByLinkTypeAsync(urlLink);
                    if (mappedObject != null)
                    {
                        ShowDetails(mappedObject);
                    }
                    else
                    {
                        await _presenter.ShowContentUnavailableAsync();
                    }
                    return;
                }

                await _presenter.ShowUpdateRequiredAsync();
                return;
            }

            await _presenter.ShowContentUnavailableAsync();
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
            await _presenter.ShowContentUnavailableAsync();
        }
    }

    /// <summary>
    /// Downloads the raw JSON and routes on the prefix of properties.tag: "uk." to UkAlertData,
    /// "nws." to NWSEvent with DetailsBase, and the mex, can, aus, de and fr prefixes to
    /// AlertMapObject with FeatureV2ServerRaw. Each branch deserializes the same text a second time
    /// into its detail type and marks it as downloaded. A missing or non-object properties value, a
    /// missing or blank tag, or an unknown prefix returns null.
    /// </summary>
    private async Task<IMapObject?> GetWeatherAlertMapObjectByLinkTypeAsync(string urlLink)
    {
        var contents = await _downloadService.GetDataAsync(urlLink);
        if (string.IsNullOrWhiteSpace(contents))
            return null;

        // Invalid JSON throws here; TryCreateWeatherAlertsAsync catches it and shows content
        // unavailable.
        var jsonObj = Newtonsoft.Json.Linq.JObject.Parse(contents);

        if (jsonObj.TryGetValue("properties", out var propertiesToken))
        {
            if (propertiesToken is Newtonsoft.Json.Linq.JObject properties)
            {
                if (properties.TryGetValue("tag", out var tagToken))
                {
                    var tag = tagToken.Value<string>();
                    if (!string.IsNullOrWhiteSpace(tag))
                    {
                        if (tag.StartsWith("uk.", StringComparison.OrdinalIgnoreCase))
                        {
                            var ukAlertData = Newtonsoft.Json.JsonConvert.DeserializeObject<UkAlertData>(contents);
                            var newToAdd = UKAlertMapObject.CreateFromUkAlertData(ukAlertData);
                            newToAdd.IsUkAlertInfoDetailDownloaded = true;
                            newToAdd.UkAlertInfoDetail = ukAlertData;
                            return newToAdd;
                        }
                        else if (tag.StartsWith("nws.", StringComparison.OrdinalIgnoreCase))
                        {
                            var nwsToAdd = NWSEvent.ParseNWSEvent(jsonObj, _stringResourceObtainer);
                            nwsToAdd.IsDetailsBaseDownloaded = true;
                            var detailsBase = Newtonsoft.Json.JsonConvert.DeserializeObject<DetailsBase>(contents);
                            nwsToAdd.DetailsBase = detailsBase;
                            return nwsToAdd;
                        }
                        else if (tag.StartsWith("mex.", StringComparison.OrdinalIgnoreCase) ||
                                 tag.StartsWith("can.", StringComparison.OrdinalIgnoreCase) ||
                                 tag.StartsWith("aus.", StringComparison.OrdinalIgnoreCase) ||
                                 tag.StartsWith("de.", StringComparison.OrdinalIgnoreCase) ||
                                 tag.StartsWith("fr.", StringComparison.OrdinalIgnoreCase))
                        {
                            var toAdd = AlertMapObject.ParseWarning(jsonObj, _stringResourceObtainer);
                            toAdd.IsFeatureV2ServerRawDownloaded = true;
                            toAdd.FeatureV2ServerRaw = Newtonsoft.Json.JsonConvert.DeserializeObject<FeatureV2ServerRaw>(contents);
                            return toAdd;
                        }

                        return null;
                    }
                    else
                        return null;
                }
            }
        }

        return null;
    }

    private async Task TryCreateStormChaserVideoMOFromStreamerIdentityAsync()
    {
        try
        {
            // The indexer throws when streamer_identity is absent, and the catch below turns that
            // into the content-unavailable message.
            var streamerIdentity = _deepLinkService.Parameters["streamer_identity"];
            // Storm chaser links use their own dialogs, whose messages include the original link
            // text, in place of the presenter's generic ones.
            if (!_deepLinkService.Parameters.TryGetValue("v", out var versionRaw))
            {
                await _presenter.ShowMessageAsync(
                    Mainpage.StormChaserStreamDeepLinkContentUnavailableMessageFormat(_deepLinkService.OriginalUri.ToString()),
                    Mainpage.StormChaserStreamDeepLinkContentUnavailableTitle);
                return;
            }

            if (int.TryParse(versionRaw, out var version))
            {
                if (version < 2)
                {
                    await _presenter.ShowMessageAsync(
                        Mainpage.StormChaserStreamDeepLinkContentUnavailableMessageFormat(_deepLinkService.OriginalUri.ToString()),
                        Mainpage.StormChaserStreamDeepLinkContentUnavailableTitle);
                    return;
                }

                if (version == 2)
                {
                    // Version 2 fetches the stream. It is shown only when it has coordinates and a
                    // non-blank HLS url; otherwise the not-live message appears, as it does when
                    // no stream comes back.
                    var mappedObject = await _stormChaserVideoService.GetStormChaserVideoInformationAsync<StormChaserVideoMO>(streamerIdentity);
                    if (mappedObject != null)
                    {
                        if (mappedObject.Latitude.HasValue &&
                            mappedObject.Longitude.HasValue &&
                            !string.IsNullOrWhiteSpace(mappedObject.HttpLiveStreamUrl))
                        {
                            ShowDetails(mappedObject);
                        }
                        else
                        {
                            await _presenter.ShowMessageAsync(Mainpage.StormChaserStreamNotLiveMessage, Mainpage.StormChaserStreamNotLiveTitle);
                        }
                    }
                    else
                    {
                        await _presenter.ShowMessageAsync(Mainpage.StormChaserStreamNotLiveMessage, Mainpage.StormChaserStreamNotLiveTitle);
                    }
                    return;
                }

                await _presenter.ShowMessageAsync(
                    Mainpage.StormChaserStreamDeepLinkUpdateRequiredMessageFormat(_deepLinkService.OriginalUri.ToString()),
                    Mainpage.StormChaserStreamDeepLinkUpdateRequiredTitle);
                return;
            }

            await _presenter.ShowMessageAsync(
                Mainpage.StormChaserStreamDeepLinkContentUnavailableMessageFormat(_deepLinkService.OriginalUri.ToString()),
                Mainpage.StormChaserStreamDeepLinkContentUnavailableTitle);
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
            await _presenter.ShowMessageAsync(
                Mainpage.StormChaserStreamDeepLinkContentUnavailableMessageFormat(_deepLinkService.OriginalUri.ToString()),
                Mainpage.StormChaserStreamDeepLinkContentUnavailableTitle);
        }
    }

    /// <summary>
    /// Opens details only for an OK status that carries a model. Any other response logs the id and
    /// shows content unavailable.
    /// </summary>
    private async Task TryCreateAvalancheMapObjectFromIdAsync(string avalancheId)
    {
        try
        {
            var avalancheResponse = await _avalancheService.GetAvalancheAsync(avalancheId);

            if (avalancheResponse.HttpStatusCode == System.Net.HttpStatusCode.OK &&
                avalancheResponse.Model != null)
            {
                var avalancheMo = GetAvalancheObjectFromAvalancheResponse(avalancheResponse.Model);
                ShowDetails(avalancheMo);
            }
            else
            {
                _logger.LogError("TryCreateAvalancheMapObjectFromIdAsync: There is no avalanche with that id: " + avalancheId);
                await _presenter.ShowContentUnavailableAsync();
            }
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
            await _presenter.ShowContentUnavailableAsync();
        }
    }

    /// <summary>
    /// Copies the response fields into the map object. Value-typed fields fall back to their
    /// defaults when properties are missing, and StrokeColor takes the same value as
    /// StrokeOutlineColor. AreFieldsRetrievedFromAvalancheService records that the fields were
    /// filled from the service response.
    /// </summary>
    private AvalancheMapObject GetAvalancheObjectFromAvalancheResponse(AvalancheResponse avalancheResponse)
    {
        return new AvalancheMapObject
        {
            Begin = avalancheResponse.Properties?.Begin ?? default,
            End = avalancheResponse.Properties?.End ?? default,
            CenterId = avalancheResponse.Properties?.Center,
            CenterUrl = avalancheResponse.Properties?.CenterUrl,
            Color = avalancheResponse.Properties?.Color,
            Danger = avalancheResponse.Properties?.Danger,
            DefaultLanguage = avalancheResponse.Properties?.DefaultLanguage,
            Descriptions = avalancheResponse.Properties?.Descriptions,
            DetailsUrl = avalancheResponse.Properties?.DetailsUrl,
            Headlines = avalancheResponse.Properties?.Headlines,
            Id = avalancheResponse.Id,
            StrokeColor = avalancheResponse.Properties.StrokeOutlineColor,
            StrokeOutlineWidth = avalancheResponse.Properties?.StrokeOutlineWidth ?? default,
            StrokeOutlineColor = avalancheResponse.Properties?.StrokeOutlineColor,
            Tag = avalancheResponse.Properties?.Tag,
            Name = avalancheResponse.Properties.Name,
            BoundingBox = avalancheResponse.BoundingBox,
            Geometry = avalancheResponse.Geometry,
            AreFieldsRetrievedFromAvalancheService = true,
        };
    }

    /// <summary>
    /// A missing camera or any exception is only logged; no dialog is shown in either case.
    /// </summary>
    private async Task TryCreateCameraMapObjectFromNameAsync(string cameraName)
    {
        try
        {
            var cameraStreamologyInformation = await _streamologyVideoService.GetCameraStreamologyInformationAsync(cameraName);

            if (cameraStreamologyInformation != null)
            {
                var mappedObject = new CameraStreamContainerMO()
                {
                    StreamologyInformation = cameraStreamologyInformation,
                };
                ShowDetails(mappedObject);
            }
            else
            {
                _logger.LogError("TryCreateCameraMapObjectFromNameAsync: There is no camera with that name: " + cameraName);
            }
        }
        catch (Exception ex)
        {
            _logger.LogException(ex);
        }
    }

    /// <summary>
    /// Ends any map-ready subscription that has not fired yet. A confirmation flow that has already
    /// started is left as it is.
    /// </summary>
    public void Dispose()
    {
        _disposables.Dispose();
    }

    /// <summary>
    /// Ways WhenMapReady can define readiness: settings initialization, the first true from
    /// PrimaryMapLoaded, or that first true followed by the settle delay.
    /// </summary>
    private enum MapReadyStrategy
    {
        MapLoaded,
        FirstRadarLoad,
        FirstRadarLoadThenSettle,
    }
}
