/*
 * Backs a popup for choosing an animation category. It offers weather-loop animation types that
 * are locked by license, or per-station radar with a searchable grouped station list, a
 * nearest-stations list, a product list greyed out from a JSON state report, and elevation,
 * frame-limit and meso loop settings. TectonicSettings is the shared store: setters write to it,
 * and ReactiveUI subscriptions react to its changes by rebuilding lists and toggling picker
 * visibility. The constructor fills the selection items and starts the station load.
 * TectonicSettings must be assigned before HandleActivation, whose first call sets up the
 * subscriptions.
 */
using LanviTix.Languages;
using Acme.Core.Geo;
using Microsoft.UI.Xaml;
using Microsoft.Extensions.Logging;
using LanviTix.Chat.WinUI.ViewModels;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Common.Models.PerStation;
using LanviTix.WinUI.Common.Settings;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;
using ReactiveUI;
using System.Text.Json.Nodes;
using Newtonsoft.Json.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using TectonicWinUI;
using TectonicWinUI.Classes.Messages;
using LanviTix.WinUI.Presentation.ViewModels;
using DynamicData;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct;

public partial class CategorySelectionViewModel : LanviTixViewModel
{
    /// <summary>
    /// Shortcut to the localized animation-type names that the settings-card title switch in
    /// InitializeOnce picks from.
    /// </summary>
    private static Localized.TectonicResources.ConstantResources.AnimationtypeResources Animationtype => Localized.Tectonic.Constant.Animationtype;

    /// <summary>
    /// Emits false whenever SelectedAnimationItem handles a new pick, whether it is granted or
    /// refused; views observe it through ClosePopupObservable.
    /// </summary>
    private readonly Subject<bool> _closePopupSubject = new();
    private readonly IStringResourceObtainer _stringResourceObtainer;
    private readonly IIdentityServices _identityServices;
    private readonly ILanviTixLogger _lanviTixLogger;
    private readonly IHttpClientService _httpService;
    /// <summary>
    /// Shared settings object that almost every property here reads or writes; HandleActivation and
    /// InitializeOnce throw if it is still null, so it has to be assigned before activation.
    /// </summary>
    private ITectonicSettings _tectonicSettings;
    /// <summary>
    /// Holds the persisted radar-station hint flag; kept separate from ClientSettings, which is the
    /// cast IClientSettings.
    /// </summary>
    private readonly SettingsManager _settingsManager;
    private bool _isHistoricalRadarAvailable;
    private bool _isPerStationRadarAvailable;
    /// <summary>
    /// Starts true, so a fresh view model shows the weather-loop picker until HandleActivation
    /// finds a per-station animation type in settings.
    /// </summary>
    private bool _isViewingWeatherLoops = true;
    private readonly ObservableCollection<AnimationSelectionItem> _animationSelectionItems;
    private Microsoft.UI.Xaml.Visibility _pickAnimationProduct;
    private Microsoft.UI.Xaml.Visibility _animationSettingsVisibility;
    /// <summary>
    /// The station and per-station product pickers start hidden; the visibility subscription in
    /// InitializeOnce sets them from the mode and the current selection.
    /// </summary>
    private Microsoft.UI.Xaml.Visibility _pickStationVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
    private Microsoft.UI.Xaml.Visibility _pickPerStationProductVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
    private bool _isSelectingStation;
    private int _currentElevation;
    private string _currentElevationText = "";
    public ObservableCollection<StationDefinition> AllStations { get; } = new ObservableCollection<StationDefinition>();
    public ObservableCollection<StationGroupedList> GroupedStations { get; } = new ObservableCollection<StationGroupedList>();
    private string _searchText = string.Empty;
    /// <summary>
    /// Latches true once any nearest station has been listed, which keeps the nearest list visible
    /// for the rest of the activation; HandleActivation clears it.
    /// </summary>
    private bool _hasShownNearestStations;
    public ObservableCollection<StationDefinition> NearestNonTdwrStations { get; } = new ObservableCollection<StationDefinition>();
    private Microsoft.UI.Xaml.Visibility _nearestStationsVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;

    /// <summary>
    /// Full catalogue of per-station products, built once. UpdateProductsList filters it for the
    /// chosen station and adds the same item objects to ProductItems, so their flags are rewritten
    /// on every rebuild.
    /// </summary>
    private readonly System.Collections.Generic.IEnumerable<PerStationProductItem> _perStationProducts;
    private ObservableCollection<PerStationProductItem> _productItems;
    private readonly SettingsManager _clientSettings;

    /// <summary>
    /// Keys and the expected state type looked up in the JSON state report read by
    /// ApplyWeatherAnimationStateReport.
    /// </summary>
    private const string kTectonicStateTypeKey = "tectonic_state_type";
    private const string kWeatherAnimationStateType = "weather_animation";
    private const string kAvailableProductsKey = "per_station_available_products";

    /// <summary>
    /// Product types that the latest state report lists as live. It is null when no report has been
    /// applied since the last station change, and ComputeIsAvailable treats null as everything
    /// available.
    /// </summary>
    private HashSet<PerStationProductType>? _liveAvailableProducts;
    private string _settingsCardTitle;
    /// <summary>
    /// Matches a parenthesised section together with any whitespace around it; TrimMesoscaleTitle
    /// uses it to drop that section from meso titles.
    /// </summary>
    [GeneratedRegex(@"\s*\([^)]*\)\s*")]
    private static partial Regex MesoscaleTitleRegex();
    /// <summary>
    /// Persisted-setting key built from the class and property names, giving the text
    /// CategorySelectionViewModel.IsRadarStationPickHintVisible.
    /// </summary>
    private const String kRadarStationPickHintVisible = nameof(CategorySelectionViewModel) + "." + nameof(IsRadarStationPickHintVisible);
    /// <summary>
    /// Captured once from MesoProduct.Products, which builds a new list on every access. Keeping
    /// one list means SelectedMesoProduct and MesoProducts hand out the same instances, so a bound
    /// selection compares equal by reference.
    /// </summary>
    public static List<MesoProduct> _mesoProducts = MesoProduct.Products;
    private MesoProduct _selectedMesoProduct = _mesoProducts[0];
    private double _mesoAnimationLoopDuration;
    private static readonly List<string> _useStateCandidates = new List<string> { "AU", "CA", "US" };
    /// <summary>
    /// Localized label for the no-limit choice; SelectedMaxFrames maps it to and from a stored
    /// count of -1.
    /// </summary>
    private static readonly string kNoMaxItem = LanviTix.Languages.Localized.Presentation.Controls.Animationproduct.Categoryselection.Settings.MaxFramesNoMax;
    public List<string> PerStationMaxFrameItems { get; } = BuildMaxFrameItems();
    internal const int kProductCardHeight = 75;

    /// <summary>
    /// Produces the max-frame choices: the no-max label first, then the even counts 6, 8, ... 50,
    /// which gives 24 entries in total.
    /// </summary>
    private static List<string> BuildMaxFrameItems()
    {
        var items = new List<string> { kNoMaxItem };
        for (int i = 6; i <= 50; i += 2)
            items.Add(i.ToString());
        return items;
    }

    // ----------------------------------------------------------------- constructors
    public CategorySelectionViewModel(
        ILanviTixLogger lanviTixLogger,
        IClientSettings clientSettings,
        SettingsManager settingsManager,
        IIdentityServices identityServices,
        IStringResourceObtainer stringResourceObtainer,
        IHttpClientService httpService)
    {
        // InitializeStationListAsync is started without awaiting, so the constructor returns while
        // stations load. Its settings-dependent steps are skipped while TectonicSettings is still
        // null, and the PerStationId subscription covers them later.
        _stringResourceObtainer = stringResourceObtainer;
        _identityServices = identityServices;
        // Requires the concrete SettingsManager behind IClientSettings; any other implementation
        // makes construction fail with InvalidCastException.
        ClientSettings = clientSettings as SettingsManager
            ?? throw new InvalidCastException($"The {nameof(IClientSettings)} passed in can not be cast as SettingsManager");

        _settingsManager = settingsManager;
        _lanviTixLogger = lanviTixLogger;
        _animationSelectionItems = new ObservableCollection<AnimationSelectionItem>();
        _httpService = httpService;
        FillAnimationSelection();

        InitializeStationListAsync();

        ProductItems = new ObservableCollection<PerStationProductItem>();

        _perStationProducts = PerStationCollectionFactory.GetList(stringResourceObtainer);

        // React to license changes so lock icons update live
        _identityServices.LicenseService.LicenseLevelObservable
            .Subscribe(_ => FillAnimationSelection())
            .DisposeWith(Disposables);
    }

    /// <summary>
    /// Recomputes the lock state of the animation choices from the current license; it runs from
    /// the constructor and again on every license-level change.
    /// </summary>
    private void FillAnimationSelection()
    {
        var ids = _identityServices.LicenseService;
        // Per-station radar needs the minimum paid tier, historical needs premium or enterprise,
        // and meso sectors depend on a feature override that counts as off when no client settings
        // are present.
        bool unentitledToPerStationRadar = !ids.HasMinimumPaidTier();
        bool unentitledToHistoricalRadar = !ids.IsPremiumSubcriptionActive && !ids.IsEnterpriseActive;
        bool mesoAllowed = ClientSettings?.ConfigOverrides.FeatureSettingOverrides.IsMesoSectorsEnabled ?? false;

        var answer = AnimationSelectionItem.AnimationSelections(
            unentitledToPerStationRadar, unentitledToHistoricalRadar, mesoAllowed, "RGB");

        // The first call fills the empty list. Later calls merge so that existing item objects,
        // and the bindings holding them, survive: an item with a matching AnimationType only gets
        // IsLocked updated, and an unmatched new item is inserted at its index.
        if (_animationSelectionItems.Count == 0)
        {
            _animationSelectionItems.AddRange(answer);
        }
        else
        {
            for (int index = 0; index < answer.Count() - 1; index++)
            {
                var newItem = answer.ElementAt(index);
                var existing = _animationSelectionItems.FirstOrDefault(asi => asi.AnimationType == newItem.AnimationType);
                if (existing == null)
                    _animationSelectionItems.Insert(index, newItem);
                else
                    existing.IsLocked = newItem.IsLocked;
            }
        }
    }

    private bool _initialized;

    /// <summary>
    /// Runs on each activation. Subscriptions are created only on the first one; after that the
    /// mode and pickers are resynced from settings and the nearest-station list is recomputed.
    /// </summary>
    public override void HandleActivation(CompositeDisposable disposables)
    {
        if (!_initialized)
        {
            _initialized = true;
            // Passes the view model's own Disposables, the same collection the constructor's
            // license subscription uses, so these subscriptions outlive a single activation.
            InitializeOnce(Disposables);
        }
        if (TectonicSettings == null)
        {
            throw new NullReferenceException("TectonicSettings is not set at control activation");
        }

        // A per-station animation with a station already chosen opens straight onto that station's
        // product picker, skipping the category and station lists.
        if (TectonicSettings.AnimationType == AnimationType.PerStation)
        {
            IsViewingWeatherLoops = false;
            if (!string.IsNullOrWhiteSpace(TectonicSettings.PerStationId))
            {
                IsSelectingStation = false;
                PickAnimationProduct = Microsoft.UI.Xaml.Visibility.Collapsed;
                PickStationVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                PickPerStationProductVisibility = Microsoft.UI.Xaml.Visibility.Visible;
            }
        }
        // Routing the stored loop length through the property setter re-applies its even-interval
        // rounding to the settings.
        MesoAnimationLoopDuration = TectonicSettings.MesoAnimationLoopLength;
        // Resetting the latch lets the nearest list hide again if no nearest stations are found
        // this time.
        _hasShownNearestStations = false;
        UpdateNearestNonTdwrStations();
    }

    private void InitializeOnce(CompositeDisposable disposables)
    {
        if (TectonicSettings == null)
        {
            throw new NullReferenceException("TectonicSettings is not set at control activation");
        }
        // Search filtering waits until 200 ms after typing stops, skips repeated text, then
        // rebuilds the groups on the main thread.
        this.WhenAnyValue(vm => vm.SearchText)
                .Throttle(TimeSpan.FromMilliseconds(200))
                .DistinctUntilChanged()
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(_ => ApplyFilter())
                .DisposeWith(disposables);

        // With no station stored, the per-station view starts on the station list.
        IsSelectingStation = string.IsNullOrWhiteSpace(TectonicSettings.PerStationId);
        // Drives the four picker visibilities from the mode, the station-selection flag and the
        // stored station id, which is watched only to trigger re-evaluation. Weather loops show
        // the category picker. Per-station with a chosen station and not selecting shows products.
        // Every other case shows the station list.
        this.WhenAnyValue(t => t.IsViewingWeatherLoops, t => t.IsSelectingStation, t => t.TectonicSettings!.PerStationId)
                .Subscribe(viewingSelections =>
                {
                    var isViewingWeatherLoops = viewingSelections.Property1;
                    var isSelectingStation = viewingSelections.Property2;
                    PickAnimationProduct = isViewingWeatherLoops ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
                    // The settings card is visible for weather loops, or for per-station when
                    // settings report a per-station selection.
                    AnimationSettingsVisibility = isViewingWeatherLoops ? Microsoft.UI.Xaml.Visibility.Visible : TectonicSettings.IsPerStationSelected ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
                    if (isViewingWeatherLoops)
                    {
                        PickPerStationProductVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                        PickStationVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                    }
                    else if (TectonicSettings.IsPerStationSelected && !isSelectingStation)
                    {
                        PickPerStationProductVisibility = Microsoft.UI.Xaml.Visibility.Visible;
                        PickStationVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                    }
                    else
                    {
                        PickPerStationProductVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                        PickStationVisibility = Microsoft.UI.Xaml.Visibility.Visible;
                    }
                }).DisposeWith(disposables);

        // A new station id rebuilds the product list, which also resets live availability, and
        // recomputes the nearest stations around the map center.
        TectonicSettings.WhenAnyValue(tec => tec.PerStationId)
                .Subscribe(perStationId =>
                {
                    UpdateProductsList(perStationId);
                    UpdateNearestNonTdwrStations();
                }).DisposeWith(disposables);

        // SetElevation clamps the stored elevation and writes it back only when clamping changed
        // it.
        TectonicSettings.WhenAnyValue(tec => tec.PerStationElevation)
                .Subscribe(perStationElevation =>
                {
                    SetElevation(perStationElevation);
                }).DisposeWith(disposables);

        // Each new state report stored in settings repaints product availability.
        TectonicSettings.WhenAnyValue(tec => tec.LastRouteCastWxStatus)
                .Subscribe(stateReports =>
                {
                    ApplyWeatherAnimationStateReport(stateReports);
                }).DisposeWith(disposables);

        // Keeps the settings card title and the selection flags in step with the animation type,
        // whether it changed here or elsewhere. Meso titles lose their parenthesised part, and
        // unlisted types show a fixed fallback title.
        TectonicSettings.WhenAnyValue(tec => tec.AnimationType)
                .Subscribe(ani =>
                {
                    try
                    {
                        string title = ani switch
                        {
                            AnimationType.HdRadar => Animationtype.HdRadar,
                            AnimationType.SatelliteImagery => Animationtype.Satelliteimagery,
                            AnimationType.Historical => Animationtype.Historical,
                            AnimationType.TempMap => Animationtype.Tempmap,
                            AnimationType.Radar => Animationtype.Radar,
                            AnimationType.RadarForecast => Animationtype.Radarforecast,
                            AnimationType.PrecipitationRate => Animationtype.Precipitationrate,
                            AnimationType.PastHourAccumulation => Animationtype.Pasthouraccumulation,
                            AnimationType.StormTotalAccumulation => Animationtype.Stormtotalaccumulation,
                            AnimationType.HydrometeorClassificationHybrid => Animationtype.Hydrometeorclassificationhybrid,
                            AnimationType.IntegratedLiquid => Animationtype.Integratedliquid,
                            AnimationType.Echotops => Animationtype.Echotops,
                            AnimationType.CompositeRadar => Animationtype.Compositeradar,
                            AnimationType.PerStation => Animationtype.Perstation,
                            AnimationType.MesoscaleG18M1 => TrimMesoscaleTitle(Animationtype.MesoscaleG18M1),
                            AnimationType.MesoscaleG18M2 => TrimMesoscaleTitle(Animationtype.MesoscaleG18M2),
                            AnimationType.MesoscaleG19M1 => TrimMesoscaleTitle(Animationtype.MesoscaleG19M1),
                            AnimationType.MesoscaleG19M2 => TrimMesoscaleTitle(Animationtype.MesoscaleG19M2),
                            _ => "Unknown Product",
                        };
                        SettingsCardTitle = LanviTix.Languages.Localized.Presentation.Controls.Animationproduct.Categoryselection.Settings.TitleCaptionFormat(title);
                        AnimationTypeSet();
                    }
                    catch (Exception)
                    {
                        // If building the title throws, the debugger stops when one is attached
                        // and the card falls back to a fixed English title.
                        if (Debugger.IsAttached) Debugger.Break();
                        SettingsCardTitle = "Radar Animation Settings";
                    }
                }).DisposeWith(disposables);
    }

    public ObservableCollection<AnimationSelectionItem> AnimationSelectionItems => _animationSelectionItems;
    public IObservable<bool> ClosePopupObservable => _closePopupSubject.AsObservable();

    /// <summary>
    /// The setter raises change notification, but the TectonicSettings.WhenAnyValue subscriptions
    /// in InitializeOnce stay attached to the instance present at first activation.
    /// </summary>
    public ITectonicSettings? TectonicSettings
    {
        get => _tectonicSettings;
        set => this.RaiseAndSetIfChanged(ref _tectonicSettings, value);
    }
    /// <summary>
    /// Init-only; the constructor assigns it through the cast check.
    /// </summary>
    public SettingsManager ClientSettings { get => _clientSettings; init => this.RaiseAndSetIfChanged(ref _clientSettings, value); }
    public bool IsHistoricalRadarAvailable
    {
        get => _isHistoricalRadarAvailable;
        set => this.RaiseAndSetIfChanged(ref _isHistoricalRadarAvailable, value);
    }
    public bool IsPerStationRadarAvailable
    {
        get => _isPerStationRadarAvailable;
        set => this.RaiseAndSetIfChanged(ref _isPerStationRadarAvailable, value);
    }
    /// <summary>
    /// HD counts deprecated_hd_radar, HdRadar and CompositeRadar, so a composite type makes both
    /// this and IsCompositeSelected true.
    /// </summary>
    public bool IsHDSelected => TectonicSettings?.AnimationType == AnimationType.deprecated_hd_radar || TectonicSettings?.AnimationType == AnimationType.HdRadar || TectonicSettings?.AnimationType == AnimationType.CompositeRadar;
    public bool IsTempMapSelected => TectonicSettings?.AnimationType == AnimationType.TempMap;
    public bool IsHistoricalSelected => TectonicSettings?.AnimationType == AnimationType.Historical;
    public bool IsPerStationSelected => TectonicSettings?.AnimationType == AnimationType.PerStation;
    public bool IsClassicSelected => TectonicSettings?.AnimationType == AnimationType.Radar;
    public bool IsCompositeSelected => TectonicSettings?.AnimationType == AnimationType.CompositeRadar;
    public bool IsRadarForecastSelected => TectonicSettings?.AnimationType == AnimationType.RadarForecast;

    public bool IsSatelliteImagerySelected => TectonicSettings?.AnimationType == AnimationType.SatelliteImagery;
    /// <summary>
    /// Same test as IsRadarForecastSelected.
    /// </summary>
    public bool IsFutureSelected => TectonicSettings?.AnimationType == AnimationType.RadarForecast;
    /// <summary>
    /// True for every type except CompositeRadar, including when settings are null.
    /// </summary>
    public bool IsFutureRadarVisible => TectonicSettings?.AnimationType != AnimationType.CompositeRadar;

    /// <summary>
    /// Localized short label from the string resource service, with English text as the default.
    /// Radar shares the HD label, unlisted types show the enum name, and a null resource service
    /// yields null.
    /// </summary>
    public String AnimationLabel
    {
        get
        {
            String anitype= String.Empty;
            switch (TectonicSettings?.AnimationType)
            {
                case AnimationType.Radar:
                case AnimationType.deprecated_hd_radar:
                case AnimationType.HdRadar:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelHD", "Hi Def");
                    break;

                case AnimationType.SatelliteImagery:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelSatelliteImagery", "Satellite Imagery");
                    break;

                case AnimationType.Historical:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelHistorical", "Historical");
                    break;

                case AnimationType.TempMap:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelTempMap", "Temp Map");
                    break;
                case AnimationType.CompositeRadar:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelComposite", "Composite");
                    break;
                case AnimationType.RadarForecast:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelRadarForecast", "Radar Forecast");
                    break;

                case AnimationType.PrecipitationRate:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelPrecipitationRate", "Precipitation Rate");
                    break;

                case AnimationType.PastHourAccumulation:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelPastHourAccumulation", "Past Hour Accumulation");
                    break;

                case AnimationType.StormTotalAccumulation:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelStormTotalAccumulation", "Storm Total Accumulation");
                    break;

                case AnimationType.HydrometeorClassificationHybrid:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelHydrometeorClassificationHybrid", "Hydrometeor Classification Hybrid");
                    break;

                case AnimationType.IntegratedLiquid:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelIntegratedLiquid", "Integrated Liquid");
                    break;

                case AnimationType.Echotops:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelEchotops", "Echotops");
                    break;

                case AnimationType.PerStation:
                    anitype = _stringResourceObtainer?.GetStringLanguageValueOrDefault("LayersDefaultPage", "AnimationLabelPerStation", "Per-Station");
                    break;

                default:
                    anitype = TectonicSettings?.AnimationType.ToString() ?? "Unknown";
                    break;
            }
            return anitype;
        }
    }
    /// <summary>
    /// The getter maps the stored type to its selection item and falls back to the first item when
    /// none matches; it expects settings and at least one item.
    /// </summary>
    public AnimationSelectionItem SelectedAnimationItem
    {
        get
        {
            var currentAni = TectonicSettings!.AnimationType;
            var current = _animationSelectionItems.FirstOrDefault(asi => asi.AnimationType == currentAni);
            return current ?? _animationSelectionItems.First();
        }
        set
        {
            // Only a real change is acted on. Without the required license the stored type is
            // kept, a purchase nag is raised, and change notification is re-sent so the bound
            // control snaps back to the current item.
            if (value is not null && TectonicSettings is not null && TectonicSettings.AnimationType != value.AnimationType)
            {
                if (TheyHavePermission(value))
                    AnimationType = value.AnimationType;
                else
                {
                    _identityServices.LicenseService.ShowPurchaseNagObserver.OnNext(true);
                    this.RaisePropertyChanged(nameof(SelectedAnimationItem));
                }
                // The close signal fires for both the granted and the refused pick.
                _closePopupSubject.OnNext(false);
            }
        }
    }

    /// <summary>
    /// Maps the item's required license level to the matching license check; any unlisted level is
    /// refused.
    /// </summary>
    private bool TheyHavePermission(AnimationSelectionItem? selectedItem)
    {
        bool answer = true;
        answer = selectedItem.LicenseRequired switch
        {
            LicenseLevelType.None => true,
            LicenseLevelType.Premium => _identityServices.LicenseService.IsPremiumSubcriptionActive,
            LicenseLevelType.Enterprise => _identityServices.LicenseService.IsEnterpriseActive,
            LicenseLevelType.DeprecatedPro => _identityServices.LicenseService.HasMinimumPaidTier(),
            _ => false,
        };
        return answer;
    }

    /// <summary>
    /// Falls back to HdRadar when no settings exist; setting it writes to settings and refreshes
    /// every derived flag and label.
    /// </summary>
    public AnimationType AnimationType
    {
        get => TectonicSettings?.AnimationType ?? AnimationType.HdRadar;
        set
        {
            if (TectonicSettings is not null && TectonicSettings.AnimationType != value)
            {
                TectonicSettings.AnimationType = value;
                AnimationTypeSet();
            }
        }

    }

    /// <summary>
    /// Switching mode also switches the stored animation type: weather loops reset it to HdRadar,
    /// and per-station sets PerStation and pauses the animation scrubber. Both mode properties are
    /// notified because IsViewingPerStation is the inverse.
    /// </summary>
    public bool IsViewingWeatherLoops
    {
        get => _isViewingWeatherLoops;
        set
        {
            if (_isViewingWeatherLoops != value)
            {
                _isViewingWeatherLoops = value;
                this.RaisePropertyChanged(nameof(IsViewingWeatherLoops));
                this.RaisePropertyChanged(nameof(IsViewingPerStation));
                if (value)
                {
                    TectonicSettings.AnimationType = AnimationType.HdRadar;
                }
                else
                {
                    TectonicSettings.AnimationType = AnimationType.PerStation;
                    TectonicSettings!.IsAnimationScrubberPaused = true;
                }
            }
        }
    }
    /// <summary>
    /// Inverse view of IsViewingWeatherLoops for bindings.
    /// </summary>
    public bool IsViewingPerStation
    {
        get => !_isViewingWeatherLoops;
        set => IsViewingWeatherLoops = !value;
    }

    public Microsoft.UI.Xaml.Visibility PickAnimationProduct { get => _pickAnimationProduct; set => this.RaiseAndSetIfChanged(ref _pickAnimationProduct, value); }
    public Microsoft.UI.Xaml.Visibility AnimationSettingsVisibility { get => _animationSettingsVisibility; set => this.RaiseAndSetIfChanged(ref _animationSettingsVisibility, value); }
    public Microsoft.UI.Xaml.Visibility PickStationVisibility { get => _pickStationVisibility; set => this.RaiseAndSetIfChanged(ref _pickStationVisibility, value); }
    public Microsoft.UI.Xaml.Visibility PickPerStationProductVisibility { get => _pickPerStationProductVisibility; set => this.RaiseAndSetIfChanged(ref _pickPerStationProductVisibility, value); }
    public bool IsSelectingStation { get => _isSelectingStation; set => this.RaiseAndSetIfChanged(ref _isSelectingStation, value); }
    public int CurrentElevation { get => _currentElevation; set => this.RaiseAndSetIfChanged(ref _currentElevation, value); }
    public string CurrentElevationText { get => _currentElevationText; set => this.RaiseAndSetIfChanged(ref _currentElevationText, value); }

    /// <summary>
    /// Notifies bindings of every property computed from the animation type, since none of them
    /// store their own value.
    /// </summary>
    private void AnimationTypeSet()
    {
        this.RaisePropertyChanged(nameof(this.IsHDSelected));
        this.RaisePropertyChanged(nameof(this.IsTempMapSelected));
        this.RaisePropertyChanged(nameof(this.IsHistoricalSelected));
        this.RaisePropertyChanged(nameof(this.IsClassicSelected));
        this.RaisePropertyChanged(nameof(this.IsPerStationSelected));
        this.RaisePropertyChanged(nameof(this.IsSatelliteImagerySelected));
        this.RaisePropertyChanged(nameof(this.IsCompositeSelected));
        this.RaisePropertyChanged(nameof(this.IsRadarForecastSelected));
        this.RaisePropertyChanged(nameof(this.AnimationType));
        this.RaisePropertyChanged(nameof(this.AnimationLabel));

    }

    /// <summary>
    /// Loads the stations, appends them to AllStations, and refreshes the grouped and nearest lists
    /// before any settings-dependent work.
    /// </summary>
    public async Task InitializeStationListAsync()
    {
        var stations = await StationDefinition.LoadStationsAsync(_httpService, _stringResourceObtainer, _lanviTixLogger);
        foreach (var s in stations)
            AllStations.Add(s);
        ApplyFilter();
        UpdateNearestNonTdwrStations();
        if (TectonicSettings is not null)
        {
            UpdateProductsList(TectonicSettings.PerStationId);
            // The rebuild clears the live availability, so the last report is applied again.
            ApplyWeatherAnimationStateReport(TectonicSettings.LastRouteCastWxStatus);
        }
    }

    public string SearchText
    {
        get => _searchText;
        set => this.RaiseAndSetIfChanged(ref _searchText, value);
    }

    /// <summary>
    /// Rebuilds GroupedStations from AllStations. The query is trimmed and a blank query shows all
    /// stations. Groups are keyed by GroupingName, or Unknown when it is null, in key order, with
    /// stations sorted by name inside each group. For example, the query " ab " becomes "ab" and
    /// keeps any station with ab in one of its five text fields.
    /// </summary>
    private void ApplyFilter()
    {
        var query = SearchText?.Trim() ?? string.Empty;

        IEnumerable<StationDefinition> filtered = AllStations;
        if (!string.IsNullOrWhiteSpace(query))
        {
            filtered = AllStations.Where(s => MatchesQuery(s, query));
        }

        IOrderedEnumerable<StationDefinition> baseOrdered = filtered
            .OrderBy(s => s.GroupingName ?? "Unknown");

        IOrderedEnumerable<StationDefinition> ordered = baseOrdered
            .ThenBy(s => s.Name);

        var grouped = ordered
            .GroupBy(s => s.GroupingName ?? "Unknown")
            .Select(g => new StationGroupedList(g.Key, g.OrderBy(s => s.Name).ToList()))
            .ToList();

        // The collection is cleared and refilled rather than replaced, because GroupedStations is
        // get-only and bindings hold this instance.
        GroupedStations.Clear();
        foreach (var group in grouped)
            GroupedStations.Add(group);
        this.RaisePropertyChanged(nameof(GroupedStations));
    }

    /// <summary>
    /// Case-insensitive substring test on name, location, country, state equivalent and grouping
    /// name; a null field never matches.
    /// </summary>
    private static bool MatchesQuery(StationDefinition station, string query)
    {
        bool finalValue =
               (station.Name?.Contains(query, StringComparison.OrdinalIgnoreCase) ?? false)
            || (station.LocationName?.Contains(query, StringComparison.OrdinalIgnoreCase) ?? false)
            || (station.Country?.Contains(query, StringComparison.OrdinalIgnoreCase) ?? false)
            || (station.StateEquiv?.Contains(query, StringComparison.OrdinalIgnoreCase) ?? false)
            || (station.GroupingName?.Contains(query, StringComparison.OrdinalIgnoreCase) ?? false);
        return finalValue;
    }

    /// <summary>
    /// Stations are identified by their Name being equal to the stored PerStationId.
    /// </summary>
    public StationDefinition? SelectedStation
    {
        get
        {
            var currentStationId = TectonicSettings?.PerStationId;
            return AllStations.FirstOrDefault(sd => sd.Name == currentStationId);
        }
        set
        {
            // Only a different, non-blank station is stored; storing it recentres the map on that
            // station and sends the map location hint message.
            if (value is not null && TectonicSettings is not null
                && TectonicSettings.PerStationId != value.Name
                && !string.IsNullOrWhiteSpace(value.Name))
            {
                TectonicSettings.SetPerStationId(value.Name);
                TectonicSettings.SetMapCenter(value.Location);
                WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
            }
            // These run even when nothing was stored, and the notification always fires, so a
            // rejected value is pushed back out to the binding.
            UpdateSelectedStationStatus();
            this.RaisePropertyChanged(nameof(SelectedStation));
        }
    }

    /// <summary>
    /// Clears IsSelected on every station, then sets it on the one whose name equals the stored id;
    /// no flag is set when the id is blank or matches no station.
    /// </summary>
    public void UpdateSelectedStationStatus()
    {
        foreach (var sd in AllStations)
        {
            sd.IsSelected = false;
        }
        var selectedStationId = TectonicSettings?.PerStationId;
        if (!String.IsNullOrWhiteSpace(selectedStationId))
        {
            var sd = AllStations.FirstOrDefault(sd => sd.Name == selectedStationId);
            if (sd == null)
                return;
            sd.IsSelected = true;
        }
    }

    public Microsoft.UI.Xaml.Visibility NearestStationsVisibility
    {
        get => _nearestStationsVisibility;
        private set => this.RaiseAndSetIfChanged(ref _nearestStationsVisibility, value);
    }

    /// <summary>
    /// Lists up to three stations closest to the map center, skipping the selected station and any
    /// of type TDWR, ordered by the distance from Point subtraction. Visibility stays Visible once
    /// anything has been shown during this activation, even if the list later becomes empty.
    /// </summary>
    public void UpdateNearestNonTdwrStations()
    {
        NearestNonTdwrStations.Clear();
        if (TectonicSettings is not null)
        {
            var origin = new Acme.Core.Geo.Point(TectonicSettings.MapCenter);
            var selectedStation = SelectedStation;

            var nearest = AllStations
                .Where(s => s != selectedStation && s.Type != "TDWR")
                .OrderBy(s => origin - s.Location)
                .Take(3);
            foreach (var s in nearest)
                NearestNonTdwrStations.Add(s);
        }
        if (NearestNonTdwrStations.Count > 0)
        {
            _hasShownNearestStations = true;
        }
        NearestStationsVisibility = _hasShownNearestStations
            ? Microsoft.UI.Xaml.Visibility.Visible
            : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    /// <summary>
    /// Rebuilds ProductItems for a station from the catalogue products whose lower-cased type name
    /// appears in the station's product list, with accum_storm always included. A blank or unknown
    /// id leaves the list empty, and an unknown id is logged.
    /// </summary>
    private void UpdateProductsList(string? perStationId)
    {
        // A station change means a fresh product set, so the availability
        // reported for the old station must not grey out the new one.
        _liveAvailableProducts = null;
        ProductItems.Clear();
        if (string.IsNullOrWhiteSpace(perStationId))
        {
            return;
        }
        var selectedStation = AllStations.FirstOrDefault(s => s.Name == perStationId);
        if (selectedStation is null)
        {
            _lanviTixLogger.LogError("Wow, supposedly the user selected Radar Station {StationName} but we can't find it in our station list!", perStationId);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
            return;
        }

        var sel = _perStationProducts.Where(p => selectedStation.Products.Contains(p.PerStationProduct.Value.ToString().ToLower()) || p.PerStationProduct.Value == PerStationProductType.accum_storm).ToList();
        PerStationProductItem? currentSelection = null;
        bool atTop = true;
        bool wasPrevDerived = false;
        // Marks the stored product as selected, resets availability until a report is applied, and
        // sets layout flags. StartNewGroup is true on a derived product that follows a non-derived
        // one, never on the first row: base, derived, derived, base, derived flags the second and
        // fifth rows.
        foreach (PerStationProductItem p in sel)
        {
            if (p.PerStationProduct == TectonicSettings.SelectedStationProduct)
            {
                p.IsSelected = true;
                currentSelection = p;
            }
            else
            {
                p.IsSelected = false;
            }
            p.IsAvailable = true;
            var isDerived = PerStationCollectionFactory.GetIsDerived(p.PerStationProduct!.Value);
            p.IsFirstItem = atTop;
            p.StartNewGroup = !atTop && isDerived && !wasPrevDerived;
            atTop = false;
            wasPrevDerived = isDerived;
            ProductItems.Add(p);
        }
        if (ProductItems.Count > 0)
            ProductItems[ProductItems.Count - 1].IsLastItem = true;

    }

    public ObservableCollection<PerStationProductItem> ProductItems
    {
        get => _productItems;
        set => this.RaiseAndSetIfChanged(ref _productItems, value);
    }

    /// <summary>
    /// The getter returns the selectable row, ignoring headers and separators, whose product equals
    /// the stored one.
    /// </summary>
    public PerStationProductItem? SelectedProduct
    {
        get
        {
            return ProductItems.Where(pi => !pi.IsHeaderEntry && !pi.IsSeperator).FirstOrDefault(pi => pi.PerStationProduct == TectonicSettings.SelectedStationProduct);
        }

        set
        {
            if (value is not null)
            {
                var perStationProduct = value.PerStationProduct;
                if (perStationProduct != null)
                {
                    if (!value.IsAvailable)
                    {
                        // Disabled lines report clicks on every item whether or not they are
                        // disabled, but have no functionality.  Therefore we need to sneak the
                        // selection back to what it was before
                        this.RaisePropertyChanged(nameof(SelectedProduct));
                        return;
                    }
                    var newValue = value.PerStationProduct!.Value;
                    // The stored product changes only on a real change, wrapped in changing and
                    // changed notifications, and the row flags are resynced afterwards.
                    if (newValue != TectonicSettings.SelectedStationProduct)
                    {
                        this.RaisePropertyChanging(nameof(SelectedProduct));
                        TectonicSettings.SelectedStationProduct = newValue;
                        this.RaisePropertyChanged(nameof(SelectedProduct));
                        SyncProducts(newValue);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears every IsSelected flag and marks the row for currentType, or the first selectable row
    /// if none matches; at least one selectable row must exist. When the fallback row is used,
    /// assigning SelectedProduct stores that row's product, and the recursion stops because the
    /// getter then returns the same row.
    /// </summary>
    private void SyncProducts(PerStationProductType? currentType)
    {
        foreach (var p in ProductItems)
            p.IsSelected = false;

        var current = ProductItems.Where(pi => !pi.IsHeaderEntry && !pi.IsSeperator)
            .FirstOrDefault(pi => pi.PerStationProduct == currentType)
            ?? ProductItems.Where(pi => !pi.IsHeaderEntry && !pi.IsSeperator).First();

        current.IsSelected = true;

        if (!ReferenceEquals(SelectedProduct, current))
            SelectedProduct = current;
    }

    /// <summary>
    /// Reads a JSON array of report objects and uses the first object whose state type is the
    /// weather-animation one. That report's available-products names are parsed into product types
    /// ignoring case, unknown names are skipped, and the result is applied. If that report lacks
    /// the array nothing changes; malformed JSON is logged and ignored.
    /// </summary>
    private void ApplyWeatherAnimationStateReport(string? stateReportsJson)
    {
        if (string.IsNullOrWhiteSpace(stateReportsJson))
        {
            return;
        }
        try
        {
            var stateReports = JArray.Parse(stateReportsJson);
            foreach (var report in stateReports.OfType<JObject>())
            {
                if (report.Value<string>(kTectonicStateTypeKey) != kWeatherAnimationStateType)
                {
                    continue;
                }
                if (report[kAvailableProductsKey] is not JArray availableProducts)
                {
                    return;
                }
                var liveProducts = new HashSet<PerStationProductType>();
                foreach (var token in availableProducts) // go through all the products the TWA says it has live data for
                {
                    if (Enum.TryParse<PerStationProductType>(token.Value<string>(), true, out var parsed))
                    {
                        liveProducts.Add(parsed);
                    }
                }
                _liveAvailableProducts = liveProducts;
                ApplyLiveAvailability();
                return;
            }
        }
        catch (Newtonsoft.Json.JsonException ex)
        {
            _lanviTixLogger.LogError(ex, "Could not parse the Tectonic state report for per-station product availability");
        }
    }

    /// <summary>
    /// Repaints IsAvailable on each row that carries a product, using the current live set.
    /// </summary>
    private void ApplyLiveAvailability()
    {
        foreach (var item in ProductItems) // go through all the buttons we've displayed
        {
            if (item.PerStationProduct is { } product)
            {
                item.IsAvailable = ComputeIsAvailable(product, _liveAvailableProducts); // repaint each item in our list to see if it is now available or not. 
            }
        }
    }

    // Product names reported by the TWA match the PerStationProductType names. Until a
    // live report has arrived there is no data to compare against, so nothing is greyed
    // out.
    private static bool ComputeIsAvailable(PerStationProductType product, HashSet<PerStationProductType>? liveProducts)
    {
        if (liveProducts == null)
        {
            return true;
        }
        // accum_storm has no entry of its own and counts as live when ref_ps is.
        if (product == PerStationProductType.accum_storm)
        {
            return liveProducts.Contains(PerStationProductType.ref_ps);
        }
        return liveProducts.Contains(product);
    }

    /// <summary>
    /// Clamps to elevations 1 through 4, so 0 becomes 1 and 7 becomes 4, and updates the display
    /// text, such as "E : 3". It writes back to settings only when the value differs, which keeps
    /// the settings subscription from looping.
    /// </summary>
    public void SetElevation(int level)
    {
        if (level < 1)
            level = 1;
        else if (level > 4)
            level = 4;

        CurrentElevation = level;
        CurrentElevationText = $"E : {level}";
        if (level != TectonicSettings.PerStationElevation)
        {
            TectonicSettings.PerStationElevation = level;
        }
    }

    public string SettingsCardTitle { get => _settingsCardTitle; set => this.RaiseAndSetIfChanged(ref _settingsCardTitle, value); }

    /// <summary>
    /// Removes a parenthesised part, leaving one space when the match had whitespace on either side
    /// and nothing otherwise: "Sector (X) One" becomes "Sector One", and "A(B)C" becomes "AC".
    /// </summary>
    public string TrimMesoscaleTitle(String title)
    {
        return MesoscaleTitleRegex().Replace(title, match => match.Value.StartsWith(" ") || match.Value.EndsWith(" ") ? " " : "");
    }

    /// <summary>
    /// Persisted flag stored under kRadarStationPickHintVisible, defaulting to true; only a changed
    /// value is saved and notified.
    /// </summary>
    public bool IsRadarStationPickHintVisible
    {
        get => (bool)_settingsManager.GetSettingWithDefault(CategorySelectionViewModel.kRadarStationPickHintVisible, true);
        set
        {
            if (value != IsRadarStationPickHintVisible)
            {
                _settingsManager.SetSetting(CategorySelectionViewModel.kRadarStationPickHintVisible, value);
                this.RaisePropertyChanged(nameof(IsRadarStationPickHintVisible));
            }
        }
    }

    /// <summary>
    /// A meso product's display Name and its Value; the Value is what gets stored in
    /// MesoAnimationProduct.
    /// </summary>
    public class MesoProduct
    {
        public string Name { get; set; }
        public String Value { get; set; }

        public static List<MesoProduct> Products => new List<MesoProduct>
        {
            new MesoProduct { Name = "RGB", Value = "rgb" },
            new MesoProduct { Name = "IR",  Value = "ir"  },
            new MesoProduct { Name = "WV",  Value = "wv" }
        };
    }

    /// <summary>
    /// Missing settings or a stored count of zero or less show the no-max label. The setter parses
    /// the text: "12" stores 12, while the no-max label, null or non-numeric text stores -1.
    /// </summary>
    public string SelectedMaxFrames
    {
        get
        {
            int count = TectonicSettings?.PerStationMaxFrameCount ?? -1;
            return count > 0 ? count.ToString() : kNoMaxItem;
        }
        set
        {
            if (TectonicSettings is null) return;
            int newValue = value is null || value == kNoMaxItem || !int.TryParse(value, out var parsed) ? -1 : parsed;
            if (newValue != TectonicSettings.PerStationMaxFrameCount)
            {
                this.RaisePropertyChanging(nameof(SelectedMaxFrames));
                TectonicSettings.PerStationMaxFrameCount = newValue;
                this.RaisePropertyChanged(nameof(SelectedMaxFrames));
            }
        }
    }

    public IEnumerable<MesoProduct> MesoProducts => _mesoProducts;
    /// <summary>
    /// The setter divides the duration by 24, rounds down to an even interval of at least 2, and
    /// stores that interval and the interval times 24 as the loop length. For example, 100 gives
    /// interval 4 and loop 96, and 30 gives 1, raised to 2, with loop 48. The field keeps the
    /// unrounded value.
    /// </summary>
    public double MesoAnimationLoopDuration
    {
        get => _mesoAnimationLoopDuration;
        set
        {
            int frameInterval = (int)(value / 24);
            int evenValue = frameInterval - frameInterval % 2;
            if (evenValue < 2) evenValue = 2;
            TectonicSettings.MesoAnimationFrameInterval = evenValue;
            TectonicSettings.MesoAnimationLoopLength = evenValue * 24;
            this.RaiseAndSetIfChanged(ref _mesoAnimationLoopDuration, value);
        }
    }
    /// <summary>
    /// The getter picks the product whose Value matches the stored one ignoring case, defaulting to
    /// the first product; the setter stores the chosen product's Value.
    /// </summary>
    public MesoProduct SelectedMesoProduct
    {
        get => _mesoProducts.FirstOrDefault(mp => mp.Value.Equals(TectonicSettings.MesoAnimationProduct, StringComparison.CurrentCultureIgnoreCase)) ?? _mesoProducts[0];
        set
        {
            TectonicSettings.MesoAnimationProduct = value.Value;
            this.RaiseAndSetIfChanged(ref _selectedMesoProduct, value);
        }
    }
}
