/*
 * Lets the user pick a vehicle from a fleet, get its route, and pass that route to
 * TectonicSettings so the map shows weather along it. Activation loads the Fleet and then sets up
 * reactive subscriptions. The map's weather status string updates RouteProcessStatus, which sets
 * the progress message and busy flag. Changing the selected vehicle, or its RouteData, redraws the
 * route through ShowRouteWeatherForVehicle. When the app is not in-house (singular mode), the
 * first vehicle is selected automatically. In fleet mode, route-weather visibility and the custom
 * GeoJSON overlay are linked so that hiding one clears the other. Importing, recalculating and
 * clearing start background work that recalculates routes and then persists the fleet.
 */
using System.Diagnostics;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using CommunityToolkit.WinUI.Hack;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.Languages;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.RoadWeather;
using LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using Newtonsoft.Json;
using ReactiveUI;
using TectonicWinUI;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.RouteCastPages;

/// <summary>
/// Blade page view model whose mode is fixed when it is constructed. Its subscriptions live only
/// between activation and disposal of the activation CompositeDisposable.
/// </summary>
public class RouteCastViewModel : BladePageVM, IRouteCastViewModel
{
    /// <summary>
    /// Holds the task last started by RecalculateRoute or UpdateFleet; each call overwrites it.
    /// </summary>
    private Task? _updateTask;
    /// <summary>
    /// Owns the subscription to the currently selected vehicle's RouteData. It is disposed and
    /// replaced whenever the selection changes, and disposed when the selection is cleared.
    /// </summary>
    private CompositeDisposable? _updateTectonicRouteData;

    public RouteCastViewModel(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer,
        IClientSettings clientSettings, ITectonicSettings tectonicSettings, IFrameContainer frameContainer,
        ILanviTixApp lanviTixApp, IWinUISyncProvider winUISyncProvider, ISettingPersistence settingPersistence,
        IRouteWXService routeWXService, IInHouseLocationService inHouseLocationService)
        : base(frameContainer)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
        TectonicSettings = tectonicSettings;
        LanviTixApp = lanviTixApp;
        WinUISyncProvider = winUISyncProvider;
        InHouseLocationService = inHouseLocationService;
        _settingPersistence = settingPersistence;
        _routeWXService = routeWXService;
        _syncProvider = winUISyncProvider;
        // Singular mode is the opposite of the in-house flag and can't change later, because
        // IsSingularMode has only a getter.
        IsSingularMode = !lanviTixApp.AppConfiguration.IsInHouse;

        // Title and HeaderText pick a resource key and an English fallback according to the mode,
        // so the lookup for IsSingularMode must come first.
        Title = stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade",
            IsSingularMode ? nameof(RouteCastBladeLanguageKeys.RouteCast) : nameof(RouteCastBladeLanguageKeys.FleetDispatch),
            IsSingularMode ? "RouteCast": "Fleet Dispatch");
        HeaderText = stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade",
            IsSingularMode ? nameof(RouteCastBladeLanguageKeys.EnterRoute) : nameof(RouteCastBladeLanguageKeys.SelectedVehicle),
            IsSingularMode ? "Enter Route" : "Selected Vehicle");

        // Looked up once. If the lookup returns null, the English constant is used, so this field
        // is never null.
        errorMessageTranslated = stringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade",
            nameof(RouteCastBladeLanguageKeys.LoadCustomFleetError), errorMessage) ?? errorMessage;
    }

    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }
    public IClientSettings ClientSettings { get; }
    public ITectonicSettings TectonicSettings { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }
    public IInHouseLocationService InHouseLocationService { get; }
    public ILanviTixApp LanviTixApp { get; }

    public override async Task OnBladePageLoadedAsync()
    {
        await base.OnBladePageLoadedAsync();
    }

    public override void HandleActivation(CompositeDisposable disposables)
    {
        // The override is synchronous, so the async work starts without being awaited.
        // Subscriptions exist only after GetFleetAsync completes, and any exception is caught
        // inside HandleActivationAsync.
        HandleActivationAsync(disposables).FireAndForget(nameof(RouteCastViewModel), Environment.StackTrace);
    }

    private async Task HandleActivationAsync(CompositeDisposable disposables)
    {
        // Base activation runs before the first await, so it completes synchronously inside
        // HandleActivation.
        base.HandleActivation(disposables);

        try
        {
            // Fleet must be assigned before the subscriptions below, because the DisplayedOnMap
            // branch and the singular-mode setup dereference it.
            Fleet = await Fleet.GetFleetAsync(
                IsSingularMode,
                WinUISyncProvider,
                _settingPersistence,
                TectonicSettings,
                this,
                _routeWXService);

            // Weather status changes from TectonicSettings are moved onto the UI queue scheduler
            // and then turned into a RouteProcessStatus.
            TectonicSettings.WhenAnyValue(t => t.LastRouteCastWxStatus)
                .ObserveOn(WinUISyncProvider.QueueScheduler)
                .Subscribe(wxStatus => RouteWxStatusUpdate(wxStatus))
                .DisposeWith(disposables);

            // Maps each status to a localized message. Loading states set IsProcessing; failure
            // states clear it but keep their message visible; DisplayedOnMap and None clear both.
            this.WhenAnyValue(t => t.RouteProcessStatus)
                .ObserveOn(WinUISyncProvider.QueueScheduler)
                .Subscribe(status =>
                {
                    switch (status)
                    {
                        case IRouteCastViewModel.RouteProcessStatusType.GettingRoute:
                            IsProcessing = true;
                            ProcessingMessage = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade",
                                nameof(RouteCastBladeLanguageKeys.RetrievingRoute), "Retrieving Route") ?? "Retrieving Route";
                            break;
                        case IRouteCastViewModel.RouteProcessStatusType.PassedToTectonic:
                            IsProcessing = true;
                            ProcessingMessage = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade",
                                nameof(RouteCastBladeLanguageKeys.PlottingRoute), "Plotting Route") ?? "Plotting Route";
                            break;
                        case IRouteCastViewModel.RouteProcessStatusType.TectonicLoadingWeatherInfo:
                            IsProcessing = true;
                            ProcessingMessage = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade",
                                nameof(RouteCastBladeLanguageKeys.LoadingWeather), "Loading Weather") ?? "Loading Weather";
                            break;
                        case IRouteCastViewModel.RouteProcessStatusType.RouteLoadFailed:
                            IsProcessing = false;
                            ProcessingMessage = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade",
                                nameof(RouteCastBladeLanguageKeys.RouteInvalid), "Route Invalid") ?? "Route Invalid";
                            break;
                        case IRouteCastViewModel.RouteProcessStatusType.TectonicFailedWeatherLoad:
                            IsProcessing = false;
                            ProcessingMessage = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade",
                                nameof(RouteCastBladeLanguageKeys.WeatherUnavailable), "Weather Unavailable") ?? "Weather Unavailable";
                            break;
                        case IRouteCastViewModel.RouteProcessStatusType.DisplayedOnMap:
                            ProcessingMessage = "";
                            IsProcessing = false;
                            // In fleet mode, once the route is on the map, the selected vehicle's
                            // icon GeoJSON (found by its Uid) becomes the custom overlay and is
                            // made visible.
                            if (!IsSingularMode && LanviTixApp.AppConfiguration.IsInHouse)
                            {
                                if (SelectedFleetVehicle != null)
                                {
                                    int uid = SelectedFleetVehicle.Uid;
                                    var geoJson = Fleet.VehicleGeoJsonIcon(uid);
                                    TectonicSettings.CustomGeoJsonContent = geoJson;
                                    TectonicSettings.IsCustomGeoJsonVisible = true;
                                }
                            }
                            break;
                        case IRouteCastViewModel.RouteProcessStatusType.None:
                        default:
                            ProcessingMessage = "";
                            IsProcessing = false;
                            break;
                    }
                }).DisposeWith(disposables);

            // Each non-null selection redraws its route at once and then follows that vehicle's
            // RouteData.
            this.WhenAnyValue(vm => vm.SelectedFleetVehicle)
                .ObserveOn(WinUISyncProvider.QueueScheduler)
                .Subscribe(sfv =>
                {
                    if (sfv != null)
                    {
                        ShowRouteWeatherForVehicle();
                        // The previous vehicle's RouteData subscription is disposed first, so
                        // route changes on a vehicle that is no longer selected don't redraw the
                        // map.
                        _updateTectonicRouteData?.Dispose();
                        _updateTectonicRouteData = new CompositeDisposable();
                        // This inner subscription has no ObserveOn, so it runs on whichever thread
                        // raises the RouteData change, for example a recalculation.
                        sfv.WhenAnyValue(veh => veh.RouteData).Subscribe(routeData =>
                        {
                            ShowRouteWeatherForVehicle();
                        }).DisposeWith(_updateTectonicRouteData);
                    }
                    else
                    {
                        _updateTectonicRouteData?.Dispose();
                        // A cleared selection hides the map route and empties its data only in
                        // fleet mode; singular mode leaves the map as it is.
                        if (!IsSingularMode)
                        {
                            TectonicSettings.IsRouteWxVisible = false;
                            TectonicSettings.BricesRouteData = string.Empty;
                        }
                    }
                }).DisposeWith(disposables);

            // Singular mode returns here, so the fleet-mode visibility links below are never set
            // up for it.
            if (IsSingularMode)
            {
                HandleActivationForSingularMode();
                return;
            }

            HandleActivationForFleetMode(disposables);
        }
        catch (Exception ex)
        {
            // Any failure is logged, and the debugger breaks if one is attached. This includes
            // fleet loading and a missing vehicle in singular mode. Activation stops at that
            // point, so later subscriptions are never created.
            Logger.Log(ex);
            if (Debugger.IsAttached) Debugger.Break();
        }
    }

    /// <summary>
    /// The two subscriptions keep the route weather and the custom overlay hidden together. If the
    /// user hides the overlay, ClearRoute sets IsRouteWxVisible to false. The first subscription
    /// then finds the overlay already hidden and changes nothing, so the loop ends.
    /// </summary>
    private void HandleActivationForFleetMode(CompositeDisposable disposables)
    {
        TectonicSettings.WhenAnyValue(t => t.IsRouteWxVisible)
            .Subscribe(isRouteVis =>
            {
                if (!isRouteVis && TectonicSettings.IsCustomGeoJsonVisible)
                {
                    TectonicSettings.IsCustomGeoJsonVisible = false;
                }
            }).DisposeWith(disposables);

        TectonicSettings.WhenAnyValue(o => o.IsCustomGeoJsonVisible)
            .Subscribe(iov =>
            {
                if (!iov && TectonicSettings.IsRouteWxVisible)
                {
                    ClearRoute();
                }
            }).DisposeWith(disposables);
    }

    private void HandleActivationForSingularMode()
    {
        // Force selection if fleet has >0 vehicles
        var selectedFleetVehicle = Fleet?.First();
        // A null Fleet gives a null result through ?. and is turned into a NullReferenceException,
        // which HandleActivationAsync catches and logs.
        if (selectedFleetVehicle is null)
            throw new NullReferenceException("Fleet is null or empty");

        // The start point defaults to the user's location only when there is no start and the end
        // isn't already that location, compared with Waypoint's equality operator. This keeps both
        // endpoints from being the same waypoint.
        if (selectedFleetVehicle.TripStartPoint == null && selectedFleetVehicle.TripEndPoint != Waypoint.MyLocation(TectonicSettings, StringResourceObtainer))
        {
            selectedFleetVehicle.TripStartPoint = Waypoint.MyLocation(TectonicSettings, StringResourceObtainer);
        }

        // Setting the selection also fires the selection subscription, so the route weather is
        // requested from there as well as by the direct call below.
        SelectedFleetVehicle = selectedFleetVehicle;

        ShowRouteWeatherForVehicle();
    }

    internal string BaseUrl => "https://routes-backend.example";
    public override string Title { get; }
    public bool IsSingularMode { get; }

    private readonly string errorMessageTranslated;
    /// <summary>
    /// English fallback used whenever the localized import error text can't be found.
    /// </summary>
    private const string errorMessage = "An error occurred while trying to import the fleet. Contact LanviTix Tech Support";

    public const string kComputerSaysNoId = "__computerSaysNo";
    public const string kMyLocationPointId = "__myLocationId";
    private readonly ISettingPersistence _settingPersistence;
    private readonly IRouteWXService _routeWXService;
    private readonly IWinUISyncProvider _syncProvider;

    /// <summary>
    /// Set by RouteWxStatusUpdate, ShowRouteWeatherForVehicle, RecalculateRoute and ClearRoute; the
    /// status subscription turns each value into ProcessingMessage and IsProcessing.
    /// </summary>
    private IRouteCastViewModel.RouteProcessStatusType _routeProcessStatus;
    public IRouteCastViewModel.RouteProcessStatusType RouteProcessStatus
    {
        get => _routeProcessStatus;
        set => this.RaiseAndSetIfChanged(ref _routeProcessStatus, value);
    }

    private string _processingMessage = "";
    public string ProcessingMessage
    {
        get => _processingMessage;
        set => this.RaiseAndSetIfChanged(ref _processingMessage, value);
    }

    private bool _isProcessing;
    public bool IsProcessing
    {
        get => _isProcessing;
        set => this.RaiseAndSetIfChanged(ref _isProcessing, value);
    }

    private bool _isRoadWeatherEnabled;
    public bool IsRoadWeatherEnabled
    {
        get => _isRoadWeatherEnabled;
        set => this.RaiseAndSetIfChanged(ref _isRoadWeatherEnabled, value);
    }

    private Fleet? _fleet;
    public Fleet? Fleet
    {
        get => _fleet;
        set => this.RaiseAndSetIfChanged(ref _fleet, value);
    }

    private FleetVehicle? _selectedFleetVehicle;
    public FleetVehicle? SelectedFleetVehicle
    {
        get => _selectedFleetVehicle;
        set => this.RaiseAndSetIfChanged(ref _selectedFleetVehicle, value);
    }

    private int _displayChoice;
    public int DisplayChoice
    {
        get => _displayChoice;
        set => this.RaiseAndSetIfChanged(ref _displayChoice, value);
    }

    /// <summary>
    /// Evaluated on every read. Because &amp;&amp; binds tighter than ||, it is true when a
    /// selected vehicle has either endpoint non-null and equal to MyLocation.
    /// </summary>
    public bool IsMyLocationInUse => SelectedFleetVehicle != null && (
                                     SelectedFleetVehicle.TripStartPoint != null && SelectedFleetVehicle.TripStartPoint == Waypoint.MyLocation(TectonicSettings, StringResourceObtainer) ||
                                     SelectedFleetVehicle.TripEndPoint != null && SelectedFleetVehicle.TripEndPoint == Waypoint.MyLocation(TectonicSettings, StringResourceObtainer));

    private Exception? _lastException;
    public Exception? LastException
    {
        get => _lastException;
        set => this.RaiseAndSetIfChanged(ref _lastException, value);
    }

    /// <summary>
    /// Click handler, declared async void so it can be wired to a RoutedEventHandler. The dialog
    /// built first holds the "cancelled" text. It is shown when the import dialog is dismissed or
    /// the import brings in nothing; its content is replaced on errors.
    /// </summary>
    internal async void LoadCustomFleet(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        var xamlRoot = _syncProvider.GetXamlRoot();

        string title = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade", nameof(RouteCastBladeLanguageKeys.ImportFleet), "Import Fleet Vehicles") ?? "Import Fleet Vehicles";
        string content = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade",
            nameof(RouteCastBladeLanguageKeys.ImportFleetCancelledAndMore), "Operation cancelled, Fleet vehicles were not imported") ?? "Operation cancelled, Fleet vehicles were not imported";
        var helpDialog = new ContentDialog()
        {
            Title = title,
            Content = content,
            CloseButtonText = "Ok",
            XamlRoot = xamlRoot
        };

        try
        {
            // A sender that isn't a FrameworkElement is logged, and the user sees the localized
            // import error instead of the import dialog.
            if (sender is not Microsoft.UI.Xaml.FrameworkElement fe)
            {
                Logger.Log(new InvalidCastException("Couldn't cast the Sender to a FrameworkElement"));
                helpDialog.Content = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                    "RouteCastBlade", nameof(RouteCastBladeLanguageKeys.LoadCustomFleetError), errorMessage) ?? errorMessage;

                await helpDialog.ShowAsync();
                return;
            }

            var import = new ImportFleetDialog();
            import.XamlRoot = xamlRoot;
            var result = await import.ShowAsync();
            // None means the import dialog was dismissed without choosing append or replace.
            if (result == ContentDialogResult.None)
            {
                await helpDialog.ShowAsync();
                return;
            }

            // The primary button means append; any other result that isn't None means replace.
            // ConfigureAwait(true) keeps the continuation on the UI context, which
            // RefreshFleetList and the dialogs need.
            var imported = await ImportFleetAsync(result == ContentDialogResult.Primary).ConfigureAwait(true);
            if (imported)
            {
                RefreshFleetList();
            }
            else
            {
                // A false result means no file was picked or the file gave no vehicle list. After
                // a parse failure the user sees the error dialog first and then this one.
                await helpDialog.ShowAsync();
            }
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
            // The exception message is added after the existing dialog text and the translated
            // error.
            helpDialog.Content = helpDialog.Content?.ToString() + errorMessageTranslated + ": " + ex.Message;

            // A failure to show the error dialog is caught and only logged.
            try
            {
                await helpDialog.ShowAsync();
            }
            catch (Exception showEx)
            {
                Logger.Log(showEx);
            }
        }
    }

    /// <summary>
    /// Returns true only after vehicles were deserialized, merged or replaced, recalculated and
    /// persisted. It throws if Fleet is null and returns false if the picker is cancelled or the
    /// parse fails.
    /// </summary>
    private async Task<bool> ImportFleetAsync(bool appendVehicles)
    {
        if (Fleet is null)
            throw new NullReferenceException("Fleet is null");

        bool imported = false;

        string appendText = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
            "RouteCastBlade", nameof(RouteCastBladeLanguageKeys.AppendFleet), "Append Vehicles") ?? "Append Vehicles";
        string replaceText = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("RouteCastBlade",
            nameof(RouteCastBladeLanguageKeys.ReplaceFleet), "Replace Vehicles") ?? "Replace Vehicles";

        FileOpenPicker openPicker = new()
        {
            SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
            ViewMode = PickerViewMode.List,
            CommitButtonText = appendVehicles ? appendText : replaceText
        };

        // Retrieve the window handle (HWND) of the current (XAML top level) window.
        InitializeWithWindow.Initialize(openPicker, WinUISyncProvider.GetHwnd());

        // Only .fleet and .json files appear in the picker; both are read as JSON text.
        openPicker.FileTypeFilter.Add(".fleet");
        openPicker.FileTypeFilter.Add(".json");

        var file = await openPicker.PickSingleFileAsync();
        if (file != null)
        {
            string text = await Windows.Storage.FileIO.ReadTextAsync(file);
            List<FleetVehicle>? vehicles = null;

            try
            {
                // A parse exception is caught, logged and shown to the user. vehicles stays null,
                // so the fleet is left unchanged.
                vehicles = JsonConvert.DeserializeObject<List<FleetVehicle>>(text);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                ContentDialog dialog = new()
                {
                    Title = "Error",
                    Content = errorMessageTranslated,
                    CloseButtonText = "Ok",
                    XamlRoot = _syncProvider.GetXamlRoot()
                };

                await dialog.ShowAsync();
            }

            if (vehicles != null)
            {
                if (appendVehicles)
                {
                    // ToList builds the filtered list before any Add, so incoming vehicles are
                    // compared only with the fleet as it was. For example, with a fleet holding
                    // Uids {1,2} and a file holding {2,3}, only vehicle 3 is added and vehicle 2
                    // keeps its current data.
                    var newVehicles = vehicles.Where(ui => !Fleet.Any(f => f.Uid == ui.Uid)).ToList();
                    newVehicles.ForEach(ui => Fleet.Add(ui));
                }
                else
                {
                    // The selected vehicle's route and the map are reset before the vehicles are
                    // removed, because ClearRoute works on the current selection.
                    ClearRoute();
                    Fleet.Clear();
                    vehicles.ForEach(ui => Fleet.Add(ui));
                }

                // Every route is recalculated and the fleet is saved before the method reports
                // success.
                await Fleet.RecalculateAllRoutesAsync(this, _routeWXService, true);
                await Fleet.PersistDataAsync();

                imported = true;
            }
        }

        return imported;
    }

    private void RefreshFleetList()
    {
        // Raises a change for the same Fleet instance so that bindings read it again after its
        // contents changed.
        this.RaisePropertyChanged(nameof(Fleet));
    }

    private string _headerText;
    public string HeaderText
    {
        get => _headerText;
        set => this.RaiseAndSetIfChanged(ref _headerText, value);
    }

    private bool _isHeaderExpanded;
    public bool IsHeaderExpanded
    {
        // Singular mode always reports the header as expanded.
        get => IsSingularMode ? true : _isHeaderExpanded;
        set
        {
            // In singular mode the value is ignored, but the change is still raised so a bound
            // control goes back to expanded.
            if (IsSingularMode)
            {
                this.RaisePropertyChanged(nameof(IsHeaderExpanded));
                return;
            }

            _isHeaderExpanded = value;
            this.RaisePropertyChanged(nameof(IsHeaderExpanded));
        }
    }

    private void RouteWxStatusUpdate(string wxStatus)
    {
        // Null or empty status strings are ignored, so the current RouteProcessStatus stays as it
        // is.
        if (string.IsNullOrEmpty(wxStatus))
            return;

        var su = TectonicStateUpdates.LoadTectonicString(wxStatus);
        if (su.Any())
        {
            // The patterns are tried in order. If IsLoading and IsLoaded are both true the result
            // is still the loading state, and a status with none of the three flags set counts as
            // a failed weather load.
            RouteProcessStatus = su switch
            {
                { IsLoading: true } => IRouteCastViewModel.RouteProcessStatusType.TectonicLoadingWeatherInfo,
                { IsLoaded: true } => IRouteCastViewModel.RouteProcessStatusType.DisplayedOnMap,
                { IsDone: true } => IRouteCastViewModel.RouteProcessStatusType.DisplayedOnMap,
                _ => IRouteCastViewModel.RouteProcessStatusType.TectonicFailedWeatherLoad
            };
        }
    }

    public void SwapEndpoints()
    {
        if (SelectedFleetVehicle == null)
        {
            // Without a selection the user gets a warning box and no change is made.
            _ = MessageBox.Show("Please select a vehicle to complete this operation.", "Select Vehicle", MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }

        (SelectedFleetVehicle.TripStartPoint, SelectedFleetVehicle.TripEndPoint) = (SelectedFleetVehicle.TripEndPoint, SelectedFleetVehicle.TripStartPoint);
    }

    public void ShowRouteWeatherForVehicle()
    {
        if (SelectedFleetVehicle == null)
        {
            _ = MessageBox.Show("Please select a vehicle to complete this operation.", "Select Vehicle", MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }

        // The route is sent to the map only when the vehicle has route text whose hash differs
        // from the data already shown, so reselecting a vehicle whose route is already on the map
        // doesn't send it again.
        if (!string.IsNullOrWhiteSpace(SelectedFleetVehicle.RouteData) &&
            TectonicSettings.BricesRouteData.GetHashCode() != SelectedFleetVehicle.RouteData.GetHashCode())
        {
            // Status moves to PassedToTectonic and then to TectonicLoadingWeatherInfo in the same
            // call; RouteWxStatusUpdate later moves it to DisplayedOnMap or to a failure.
            RouteProcessStatus = IRouteCastViewModel.RouteProcessStatusType.PassedToTectonic;
            TectonicSettings.BricesRouteData = SelectedFleetVehicle.RouteData;

            // Visibility is set only when the route layer is currently hidden.
            if (!TectonicSettings.IsRouteWxVisible)
            {
                TectonicSettings.IsRouteWxVisible = true;
            }

            RouteProcessStatus = IRouteCastViewModel.RouteProcessStatusType.TectonicLoadingWeatherInfo;
        }
        else
        {
            // A blank route, or one already on the map, resets the status to None and clears the
            // busy message.
            RouteProcessStatus = IRouteCastViewModel.RouteProcessStatusType.None;
        }
    }

    public void RecalculateRoute()
    {
        // Does nothing unless a fleet is loaded and a vehicle is selected.
        if (Fleet is not null && SelectedFleetVehicle is not null)
        {
            RouteProcessStatus = IRouteCastViewModel.RouteProcessStatusType.GettingRoute;
            // The queued work reads SelectedFleetVehicle when it runs, not when it is queued. It
            // redraws the route afterwards, and only singular mode persists the fleet here.
            _updateTask = _syncProvider.Queue.EnqueueAsync(async () =>
            {
                await _routeWXService.RecalculateRouteAsync(this, SelectedFleetVehicle);
                ShowRouteWeatherForVehicle();

                if (IsSingularMode)
                {
                    await Fleet.PersistDataAsync();
                }
            });
            _updateTask.FireAndForget(false, $"{nameof(RouteCastViewModel)}.{nameof(RecalculateRoute)}", Environment.StackTrace);
        }
    }

    public void UpdateFleet()
    {
        if (Fleet is null)
            throw new NullReferenceException("Fleet is null");

        // Recalculating every route runs on the thread pool and isn't awaited here.
        _updateTask = Task.Run(async () =>
        {
            await Fleet.RecalculateAllRoutesAsync(this, _routeWXService, true);
            await Fleet.PersistDataAsync();
        });

        if (SelectedFleetVehicle != null)
        {
            // Setting the selection to null and back makes the selection subscription run twice.
            // In fleet mode this first hides the route and empties the map data, then redraws from
            // the vehicle's current RouteData. This happens right away, before the recalculation
            // finishes; later RouteData changes redraw through the per-vehicle subscription.
            var tempVehicle = SelectedFleetVehicle;
            SelectedFleetVehicle = null;
            SelectedFleetVehicle = tempVehicle;
        }
        _updateTask.FireAndForget(false, $"{nameof(RouteCastViewModel)}.{nameof(UpdateFleet)}", Environment.StackTrace);
    }

    public void ClearRoute()
    {
        // Throws when no fleet is loaded, even if nothing is selected.
        if (Fleet is null)
            throw new NullReferenceException("Fleet is null");

        if (SelectedFleetVehicle is not null)
        {
            // The selected vehicle loses its route and destination, and its start returns to the
            // user's location. The map route layer is then hidden and its data emptied.
            SelectedFleetVehicle.RouteData = "";
            SelectedFleetVehicle.TripEndPoint = null;
            SelectedFleetVehicle.TripStartPoint = Waypoint.MyLocation(TectonicSettings, StringResourceObtainer);

            TectonicSettings.IsRouteWxVisible = false;
            TectonicSettings.BricesRouteData = "";

            RouteProcessStatus = IRouteCastViewModel.RouteProcessStatusType.None;
        }

        // In singular mode, routes are recalculated and the fleet is saved in the background so
        // the cleared trip is persisted.
        if (IsSingularMode)
        {
            Task.Run(async () =>
            {
                await Fleet.RecalculateAllRoutesAsync(this, _routeWXService, true);
                await Fleet.PersistDataAsync();
            }).FireAndForget(false, $"{nameof(RouteCastViewModel)}.{nameof(ClearRoute)}", Environment.StackTrace);
        }
    }

    internal bool TrySetVehicle(int uid)
    {
        if (Fleet is not null)
        {
            // Selects the first vehicle with a matching Uid. It returns false, leaving the
            // selection unchanged, when there is no fleet or no match.
            FleetVehicle? selectedVehicle = Fleet.FirstOrDefault(v => v.Uid == uid);
            if (selectedVehicle is not null)
            {
                SelectedFleetVehicle = selectedVehicle;
                return true;
            }
        }

        return false;
    }
}
