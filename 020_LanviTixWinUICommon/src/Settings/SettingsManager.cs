/*
 * Exposes the application's persisted client settings as typed properties over an inherited
 * key-value store. Most getters call GetSettingWithDefault with the property's own name as key
 * plus a fallback, and most setters call SetSetting under that same key, so renaming a property
 * changes its key and leaves earlier stored data behind. Lists, risk levels, overlay and message
 * models are kept as JSON strings, one point as a composite value, and the MSAL user record as an
 * encrypted string. The constructor fixes a customer grouping number and binds the forecast flag
 * to the command bar. Assigning TectonicSettings later ties the forecast location to the map
 * centre, and several members throw until that assignment happens.
 */
using Acme.Core;
using Acme.Core.Classes.Cache;
using Acme.Core.Interfaces;
using LanviTix.WinUI.Common.Models;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Core.Models.Settings;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Services.Messaging.Models.V3;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ReactiveUI;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using Geo = Acme.Core.Geo;
using StaticHelpers = LanviTix.WinUI.Core.StaticHelpers;

namespace LanviTix.WinUI.Common.Settings;

/// <summary>
/// Serves as both the client settings and the alert settings owner, and holds the subscriptions it
/// creates in two separate disposable sets.
/// </summary>
public class SettingsManager : SettingPersistance, IClientSettings, MapAndPushAlerts.IAlertSettingsOwner, IDisposable
{
    #region Backing Fields

    /// <summary>
    /// Key for the grouping number in the app's local settings; the constructor reads and writes it
    /// there directly instead of going through SetSetting.
    /// </summary>
    internal const string kCustomerGroupingIdKey = "CustomerGroupingId";
    private readonly IRemoteConfigService _remoteConfigService;

    protected readonly ILanviTixAppConfig _appSettings;
    private readonly Lazy<IScenesService> _scenesService;
    private readonly ICommandBarVM _commandBarVM;

    #region CompositeDisposables
    /// <summary>
    /// Holds the two-way command bar binding made in the constructor; Dispose releases it.
    /// </summary>
    private CompositeDisposable _disposables = new ();
    #endregion CompositeDisposables

    #endregion Backing Fields    

    /// <summary>
    /// Kept in memory only; nothing in this class stores or loads it.
    /// </summary>
    public ConfigOverrideModel ConfigOverrides { get; set; } = new ConfigOverrideModel();

    public SettingsManager(
        ILanviTixAppConfig appSettings,
        ILanviTixLogger logger,
        SettingNameMapper nameMap,
        ICommandBarVM commandBarVM,
        IStringResourceObtainer stringResourceObtainer,
        IRemoteConfigService remoteConfigService,
        Func<IScenesService> scenesService) : base(logger, nameMap)
    {
        _remoteConfigService = remoteConfigService;
        _appSettings = appSettings;
        _commandBarVM = commandBarVM;
        MapAlerts = new MapPushAlerts(AlertUsageType.MapPolygons, this, this, logger, stringResourceObtainer);
        PushAlerts = new PushAlerts(this, this, logger, stringResourceObtainer);
        // Requires Application.Current to be a LanviTixApp; any other application type makes this
        // cast throw while the object is being built.
        UserAgent = ((LanviTixApp)Microsoft.UI.Xaml.Application.Current).UserAgent;

        #region OverlayModel CustomerGroup Registration
        // Reads the stored grouping number; a missing key, or a stored value that is not an int,
        // leaves it null. Example: a stored string "7" is ignored because the pattern match needs
        // an int.
        int? optionalCustomerGroupingId = null;
        var localSettings = DeploymentHelper.AppLocalSettings;
        if (localSettings.ContainsKey(kCustomerGroupingIdKey))
        {
            if (
                localSettings.TryGetValue(kCustomerGroupingIdKey, out var dontShowUrlBarAgainObject)
                && dontShowUrlBarAgainObject is int dontShowUrlBarAgainInt)
            {
                optionalCustomerGroupingId = dontShowUrlBarAgainInt;
            }
        }

        // Keeps a stored number from 0 to 20 inclusive; otherwise draws one with Random.Next(0,
        // 20), which yields 0 to 19, and saves it so later launches reuse it. Example: nothing
        // stored gives a fresh draw that is written back; a stored 25 is replaced the same way.
        if (optionalCustomerGroupingId is null || optionalCustomerGroupingId.Value < 0 || optionalCustomerGroupingId.Value > 20)
        {
            var r = new Random();
            optionalCustomerGroupingId = r.Next(0, 20);
            localSettings[kCustomerGroupingIdKey] = optionalCustomerGroupingId.Value;
        }
        CustomerGroupingId = optionalCustomerGroupingId.Value;
        #endregion OverlayModel CustomerGroup Registration

        // The scenes service factory is not run here; it runs on the first LoadSettings call,
        // through Lazy's default thread-safe mode.
        _scenesService = new Lazy<IScenesService>(scenesService);

        #region ICommandBarVM two way connection
        // Keeps IsDisplayingForecast and the command bar's forecast toggle in step in both
        // directions until Dispose.
        this.MutualBind(t => t.IsDisplayingForecast   , _commandBarVM, c => c.IsForecastToggleButtonChecked, true).DisposeWith(_disposables);
        #endregion ICommandBarVM two way connection
    }

    /// <summary>
    /// Captured from the application object once during construction; after that it changes only
    /// through this setter.
    /// </summary>
    public string UserAgent { get; set; }
    /// <summary>
    /// The private setter means the constructor fixes the value for the life of the instance.
    /// </summary>
    public int CustomerGroupingId { get; private set; }

    public bool IsAutoHideZoomControlEnabled
    {
        get => GetSettingWithDefault(nameof(IsAutoHideZoomControlEnabled), true);
        set => SetSetting(nameof(IsAutoHideZoomControlEnabled), value);
    }

    /// <summary>
    /// With nothing stored, the fallback is a new Guid made on that read, so the id is stable only
    /// once a value has been saved under this key.
    /// </summary>
    public Guid VideoWatcherId => GetSettingWithDefault(nameof(VideoWatcherId), Guid.NewGuid());

    public bool IsBladePinned
    {
        get => GetSettingWithDefault(nameof(IsBladePinned), false);
        set => SetSetting(nameof(IsBladePinned), value);
    }

    public bool IsBladeDockedLeft
    {
        get => GetSettingWithDefault(nameof(IsBladeDockedLeft), false);
        set => SetSetting(nameof(IsBladeDockedLeft), value);
    }

    public bool IsBladeFloating
    {
        get => GetSettingWithDefault(nameof(IsBladeFloating), false);
        set => SetSetting(nameof(IsBladeFloating), value);
    }

    public double BladeUserWidthPixels
    {
        get => GetSettingWithDefault(nameof(BladeUserWidthPixels), 0.0);
        set => SetSetting(nameof(BladeUserWidthPixels), value);
    }


    public bool IsOptOut3rdParty
    {
        get
        {
            return GetSettingWithDefault(nameof(IsOptOut3rdParty), true);
        }
        set => SetSetting(nameof(IsOptOut3rdParty), value);
    }

    /// <summary>
    /// Mirrored to the command bar forecast toggle by the constructor's two-way binding.
    /// </summary>
    public bool IsDisplayingForecast
    {
        get
        {
            return GetSettingWithDefault(nameof(IsDisplayingForecast), false);
        }
        set => SetSetting(nameof(IsDisplayingForecast), value);
    }

    /// <summary>
    /// While true, map-centre changes no longer move the forecast location; clearing it snaps the
    /// forecast to the current map centre (see the TectonicSettings setter).
    /// </summary>
    public bool IsForecastLocked
    {
        get
        {
            return GetSettingWithDefault(nameof(IsForecastLocked), false);
        }
        set => SetSetting(nameof(IsForecastLocked), value);
    }

    public double ForecastLockedLatitude
    {
        get
        {
            return GetSettingWithDefault(nameof(ForecastLockedLatitude), 0.0);
        }
        set => SetSetting(nameof(ForecastLockedLatitude), value);
    }

    public double ForecastLockedLongitude
    {
        get
        {
            return GetSettingWithDefault(nameof(ForecastLockedLongitude), 0.0);
        }
        set => SetSetting(nameof(ForecastLockedLongitude), value);
    }

    public bool IsSatelliteViewOn
    {
        get 
        {
            // Throws until TectonicSettings is assigned. Reads true only when satellite display
            // and day-night shading are both on; for example, satellite on with shading off reads
            // false.
            if ( TectonicSettings == null ) throw new NullReferenceException( "Before the Tectonic Settings can be called Client code needs to call the <c>TectonicWinUI.InitTectonicSettings( ISettingPersistence? settingPersistence , ILogger? _logger ) </c> " );

            return TectonicSettings.IsShowingSatellite && TectonicSettings.IsNightDayShading; 
        }
        set 
        {
            if ( TectonicSettings == null ) throw new NullReferenceException( "Before the Tectonic Settings can be called Client code needs to call the <c>TectonicWinUI.InitTectonicSettings( ISettingPersistence? settingPersistence , ILogger? _logger ) </c> " );

            // When no satellite source is stored under this class's key, a default source is put
            // on TectonicSettings before either flag changes.
            if ( String.IsNullOrWhiteSpace( GetSettingWithDefault( "SatelliteToTrack", "" ) ) )
            {
                TectonicSettings.SatelliteToTrack = "https://satellites.example/v1/orbits/25544/3le";
            }
            // Read before either flag is written, so the comparison reflects the state the caller
            // saw.
            var oldSatelliteValueState = IsSatelliteViewOn;
            TectonicSettings.IsShowingSatellite = value;
            TectonicSettings.IsNightDayShading = value;
            if (oldSatelliteValueState != value )
            {
                // Raised only on an actual change. Example: satellite on and shading off reads
                // false; setting false turns both off and raises nothing, while setting true turns
                // both on and raises.
                this.RaisePropertyChanged( nameof( IsSatelliteViewOn ) );
            }
        }

    }

    public int FiveDayDetailChoice
    {
        get => GetSettingWithDefault(nameof(FiveDayDetailChoice), 0);
        set => SetSetting(nameof(FiveDayDetailChoice), value);
    }

    public bool IsFixedLocationEnabled
    {
        get => GetSettingWithDefault(nameof(IsFixedLocationEnabled), false);
        set => SetSetting(nameof(IsFixedLocationEnabled), value);
    }

    public int ExternalLocationStaleTimeoutSeconds
    {
        get => GetSettingWithDefault(nameof(ExternalLocationStaleTimeoutSeconds), 60);
        set => SetSetting(nameof(ExternalLocationStaleTimeoutSeconds), value);
    }

    public string PluginLogLevel
    {
        get => GetSettingWithDefault(nameof(PluginLogLevel), "Error");
        set => SetSetting(nameof(PluginLogLevel), value);
    }

    public bool ExternalLocationCrosswindEnabled
    {
        get => GetSettingWithDefault(nameof(ExternalLocationCrosswindEnabled), false);
        set => SetSetting(nameof(ExternalLocationCrosswindEnabled), value);
    }

    public CrosswindSpeedUnit CrosswindSpeedUnit
    {
        // Stored as the enum's integer so it round-trips through the plain store; an integer that
        // matches no member is still cast and returned.
        get => (CrosswindSpeedUnit)GetSettingWithDefault(nameof(CrosswindSpeedUnit), (int)CrosswindSpeedUnit.Knots);
        set => SetSetting(nameof(CrosswindSpeedUnit), (int)value);
    }

    public IReadOnlyList<CrosswindRiskLevel> CrosswindRiskLevels
    {
        get
        {
            // Stored as a JSON array; a blank or missing string yields the built-in defaults.
            var json = GetSettingWithDefault(nameof(CrosswindRiskLevels), string.Empty);
            if (string.IsNullOrWhiteSpace(json))
            {
                return Core.Models.CrosswindRiskLevels.Defaults;
            }

            try
            {
                // Well-formed rows go through Normalize on every read, so stored data is
                // normalized again each time; malformed JSON falls to the catch below and returns
                // the defaults.
                var rows = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CrosswindRiskLevel>>(json);
                return Core.Models.CrosswindRiskLevels.Normalize(rows);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return Core.Models.CrosswindRiskLevels.Defaults;
            }
        }
        // Normalizes before serializing, so the stored JSON is already in normalized form.
        set => SetSetting(nameof(CrosswindRiskLevels), Newtonsoft.Json.JsonConvert.SerializeObject(Core.Models.CrosswindRiskLevels.Normalize(value)));
    }

    public string CrosswindAllClearColor
    {
        // The hard-coded colour is both the missing-value default and NormalizeColor's fallback,
        // on read and on write.
        get => Core.Models.CrosswindRiskLevels.NormalizeColor(GetSettingWithDefault(nameof(CrosswindAllClearColor), "#FF8CBC4F"), "#FF8CBC4F");
        set => SetSetting(nameof(CrosswindAllClearColor), Core.Models.CrosswindRiskLevels.NormalizeColor(value, "#FF8CBC4F"));
    }

    public string CrosswindAllClearNightColor
    {
        // With the night flag off, any stored night colour is ignored and the day colour comes
        // back. With the flag on, the stored night colour is used, and the current day colour is
        // both its missing-value default and its NormalizeColor fallback. Example: flag on and
        // nothing stored returns the same text as CrosswindAllClearColor.
        get => CrosswindAllClearUseNightColor
            ? Core.Models.CrosswindRiskLevels.NormalizeColor(GetSettingWithDefault(nameof(CrosswindAllClearNightColor), CrosswindAllClearColor), CrosswindAllClearColor)
            : CrosswindAllClearColor;
        // The fallback is the day colour current at the time of writing; a later day-colour change
        // does not alter a night colour already saved.
        set => SetSetting(nameof(CrosswindAllClearNightColor), Core.Models.CrosswindRiskLevels.NormalizeColor(value, CrosswindAllClearColor));
    }

    public bool CrosswindAllClearUseNightColor
    {
        get => GetSettingWithDefault(nameof(CrosswindAllClearUseNightColor), false);
        set => SetSetting(nameof(CrosswindAllClearUseNightColor), value);
    }

    public int CrosswindStaleAfterMinutes
    {
        // Clamped on read as well as on write, so a value stored by other means still comes back
        // inside CrosswindFreshness's range.
        get => CrosswindFreshness.Clamp(GetSettingWithDefault(nameof(CrosswindStaleAfterMinutes), 10));
        set => SetSetting(nameof(CrosswindStaleAfterMinutes), CrosswindFreshness.Clamp(value));
    }

    public bool CrosswindUse24HourClock
    {
        get => GetSettingWithDefault(nameof(CrosswindUse24HourClock), true);
        set => SetSetting(nameof(CrosswindUse24HourClock), value);
    }

    public int CrosswindBarScalePercent
    {
        // Same clamp on both paths through CrosswindBarSize; the default of 100 also passes
        // through it.
        get => CrosswindBarSize.Clamp(GetSettingWithDefault(nameof(CrosswindBarScalePercent), 100));
        set => SetSetting(nameof(CrosswindBarScalePercent), CrosswindBarSize.Clamp(value));
    }

    public bool DayNightDisplayEnabled
    {
        get => GetSettingWithDefault(nameof(DayNightDisplayEnabled), false);
        set => SetSetting(nameof(DayNightDisplayEnabled), value);
    }

    public TimeSpan DayNightDayStart
    {
        // Day and night start times are both clamped by DayNightSchedule.ClampTimeOfDay on read
        // and on write.
        get => DayNightSchedule.ClampTimeOfDay(GetSettingWithDefault(nameof(DayNightDayStart), DayNightSchedule.DefaultDayStart));
        set => SetSetting(nameof(DayNightDayStart), DayNightSchedule.ClampTimeOfDay(value));
    }

    public TimeSpan DayNightNightStart
    {
        get => DayNightSchedule.ClampTimeOfDay(GetSettingWithDefault(nameof(DayNightNightStart), DayNightSchedule.DefaultNightStart));
        set => SetSetting(nameof(DayNightNightStart), DayNightSchedule.ClampTimeOfDay(value));
    }

    public int DayNightDayMapTileType
    {
        get => GetSettingWithDefault(nameof(DayNightDayMapTileType), 21);
        set => SetSetting(nameof(DayNightDayMapTileType), value);
    }

    public int DayNightNightMapTileType
    {
        // The default depends on whether the app configuration reports an enterprise build; a null
        // configuration counts as non-enterprise.
        get => GetSettingWithDefault(nameof(DayNightNightMapTileType), (int)DayNightSchedule.DefaultNightMapTileTypeFor(_appSettings?.IsEnterprise ?? false));
        set => SetSetting(nameof(DayNightNightMapTileType), value);
    }

    public bool CrosswindWarnPositionStale
    {
        get => GetSettingWithDefault(nameof(CrosswindWarnPositionStale), true);
        set => SetSetting(nameof(CrosswindWarnPositionStale), value);
    }

    public IPoint ForecastLocation
    {
        // Built on each read from the two stored coordinates, so callers get a new point object
        // every time.
        get => new Geo.Point(ForecastLatitude, ForecastLongitude);
        set
        {
            // Only a real change writes. Both coordinate setters run between the changing and
            // changed notifications, so ForecastLocation observers see one change for both
            // coordinates. The argument must not be null, because its Lat and Lon are read.
            if (ForecastLatitude != value.Lat || ForecastLongitude != value.Lon)
            {
                this.RaisePropertyChanging();
                ForecastLatitude = value.Lat;
                ForecastLongitude = value.Lon;
                this.RaisePropertyChanged();
            }
        }
    }

    public double ForecastLatitude
    {
        // This default pair matches the fixed location defaults, so both points start equal.
        get => GetSettingWithDefault(nameof(ForecastLatitude), 28.538336);
        set => SetSetting(nameof(ForecastLatitude), value);
    }

    public double ForecastLongitude
    {
        get => GetSettingWithDefault(nameof(ForecastLongitude), -81.379234);
        set => SetSetting(nameof(ForecastLongitude), value);
    }

    public IPoint FixedLocationPoint
    {
        get => new Geo.Point(FixedLocationLatitude, FixedLocationLongitude);
        set 
        {
            // Compares against the stored point read back through the getter, and writes nothing
            // when both coordinates match.
            if ( FixedLocationPoint.Lat != value.Lat || FixedLocationPoint.Lon != value.Lon )
            {
                this.RaisePropertyChanging();
                FixedLocationLatitude = value.Lat;
                FixedLocationLongitude = value.Lon;
                this.RaisePropertyChanged();
            }
        }
    }

    public double FixedLocationHeading
    {
        get => GetSettingWithDefault(nameof(FixedLocationHeading), 270.0);
        set => SetSetting(nameof(FixedLocationHeading), value);
    }

    public double FixedLocationLatitude
    {
        get => GetSettingWithDefault(nameof(FixedLocationLatitude), 28.538336);
        set 
        {
            // Writing requires TectonicSettings to be assigned even though the value goes to this
            // store; reading has no such check.
            if ( TectonicSettings == null ) throw new NullReferenceException( "Before the Tectonic Settings can be called Client code needs to call the <c>TectonicWinUI.InitTectonicSettings( ISettingPersistence? settingPersistence , ILogger? _logger ) </c> " );

            SetSetting(nameof(FixedLocationLatitude), value);
        }
    }

    public double FixedLocationLongitude
    {
        get => GetSettingWithDefault(nameof(FixedLocationLongitude), -81.379234);
        set 
        {
            if ( TectonicSettings == null ) throw new NullReferenceException( "Before the Tectonic Settings can be called Client code needs to call the <c>TectonicWinUI.InitTectonicSettings( ISettingPersistence? settingPersistence , ILogger? _logger ) </c> " );

            SetSetting(nameof(FixedLocationLongitude), value);
        }
    }

    public int CurrentLocationAccuracy
    {
        // The fallback is the enum member Low and the result is cast to int; the setter stores the
        // plain int.
        get => (int)GetSettingWithDefault(nameof(CurrentLocationAccuracy), LocationAccuracy.Low);
        set => SetSetting(nameof(CurrentLocationAccuracy), value);
    }

    public bool IsExperimentalActive
    {
        get => GetSettingWithDefault(nameof(IsExperimentalActive), false);
        set => SetSetting(nameof(IsExperimentalActive), value);
    }

    #region Experimental Settings

    public bool Win10WarnEnabled
    {
        get => GetSettingWithDefault(nameof(Win10WarnEnabled), true);
        set => SetSetting(nameof(Win10WarnEnabled), value);
    }

    public int Win10WarnCycle
    {
        get => GetSettingWithDefault(nameof(Win10WarnCycle), 10);
        set => SetSetting(nameof(Win10WarnCycle), value);
    }

    public int Win10WarnCurrentIteration
    {
        get
        {
            return GetSettingWithDefault(nameof(Win10WarnCurrentIteration), 0);
        }
        set => SetSetting(nameof(Win10WarnCurrentIteration), value);
    }

    public bool ShowWin10Warning
    {
        // True only on Windows 10, with the warning enabled, on iterations that are multiples of
        // the cycle. Example with the defaults: a cycle of 10 shows the warning on iterations 0,
        // 10 and 20; iteration 7 gives 7 % 10 = 7 and hides it. The && order skips the modulo when
        // either earlier condition is false.
        get =>
            StaticHelpers.SystemInformation.IsRunningWindows10
            && (Win10WarnEnabled && (Win10WarnCurrentIteration % Win10WarnCycle) == 0);
    }

    public bool IsDualPaneEnabled
    {
        get => GetSettingWithDefault(nameof(IsDualPaneEnabled), false);
        set => SetSetting(nameof(IsDualPaneEnabled), value);
    }

    public bool IsGaleFeatureEnabled
    {
        get => GetSettingWithDefault(nameof(IsGaleFeatureEnabled), false);
        set => SetSetting(nameof(IsGaleFeatureEnabled), value);
    }

    /// <summary>
    /// Backing field; the setter below rebuilds the subscriptions on every assignment.
    /// </summary>
    private ITectonicSettings _tecSet;
    public ITectonicSettings TectonicSettings
    {
        get => _tecSet;
        set
        {
            // The lock handler below reads _tecSet when it fires, not when it was subscribed, so
            // it always uses the latest assignment.
            _tecSet = value;
            // Every assignment drops the old subscriptions. A non-null assignment then adds new ones.
            _techSettingHandlers.Dispose();
            _techSettingHandlers = new CompositeDisposable();
            if ( _tecSet != null)
            {
                ExceptionEmitterHelper.ThrowWhenNull(TectonicSettings);
                // While the forecast is unlocked, the forecast location follows the map centre.
                // WhenAnyValue emits the current value on subscribe, so an unlocked forecast jumps
                // to the map centre as soon as settings are assigned.
                _tecSet.WhenAnyValue(t => t.MapCenter)
                    .Subscribe(mapCenter =>
                    {
                        if (!IsForecastLocked)
                        {
                            ForecastLocation = mapCenter;
                        }
                    }).DisposeWith(_techSettingHandlers);
                // Releasing the lock snaps the forecast to the current map centre; this also emits
                // once at subscription, so an unlocked state copies the centre right away.
                this.WhenAnyValue(t => t.IsForecastLocked)
                    .Subscribe(isForecastLockedValue =>
                    {
                        if (!isForecastLockedValue)
                        {
                            ForecastLocation = _tecSet.MapCenter;
                        }
                    }).DisposeWith(_techSettingHandlers);
            }
        }
    }

    /// <summary>
    /// Initialized here so the setter's first Dispose call has an object to act on; field
    /// initializers run before the constructor.
    /// </summary>
    private CompositeDisposable _techSettingHandlers = new CompositeDisposable();

    public MapAndPushAlerts.MapPushAlerts MapAlerts { get; }
    public MapAndPushAlerts.PushAlerts PushAlerts { get; }

    public RainAlertIntensity SelectedRainAlertIntensity
    {
        get
        {
            // Stored as the enum's integer value, with Moderate when nothing is stored.
            return (RainAlertIntensity)GetSettingWithDefault(nameof(SelectedRainAlertIntensity), (int)RainAlertIntensity.Moderate);
        }
        set => SetSetting(nameof(SelectedRainAlertIntensity), (int)value);
    }

    public bool PushNotificationTagsSent
    {
        get => GetSettingWithDefault(nameof(PushNotificationTagsSent), false);
        set => SetSetting(nameof(PushNotificationTagsSent), value);
    }

    public int PushNotificationTagsRevisionNumber
    {
        get => GetSettingWithDefault(nameof(PushNotificationTagsRevisionNumber), 0);
        set => SetSetting(nameof(PushNotificationTagsRevisionNumber), value);
    }


    public string AppInstallationId
    {
        get
        {
            // Created lazily. The first read with nothing stored makes a Guid in "N" form (32 hex
            // digits, no hyphens) and saves it, so every later read returns that same string. The
            // property has no setter.
            var wipAppInstallationId = GetSettingWithDefault(nameof(AppInstallationId), "");
            if (string.IsNullOrWhiteSpace(wipAppInstallationId)) // if we have never generated our installation Id, generate it
            { 
                wipAppInstallationId = Guid.NewGuid().ToString(@"N");
                SetSetting(nameof(AppInstallationId), wipAppInstallationId);
            }

            return wipAppInstallationId;
        }
    }

    public bool IsCameraStreamologyActivated
    {
        get
        {
            return GetSettingWithDefault(nameof(IsCameraStreamologyActivated), false);
        }
        set => SetSetting(nameof(IsCameraStreamologyActivated), value);
    }

    public string StreamologyCameraVASTUrl
    {
        get => GetSettingWithDefault(nameof(StreamologyCameraVASTUrl), "https://pubads.g.doubleclick.net/gampad/ads?iu=%2F190288303%2Fstreamology_vast&description_url=%5Bplaceholder%5D&tfcd=0&npa=0&sz=640x480&ciu_szs=320x50&gdfp_req=1&unviewed_position_start=1&output=xml_vast4&env=vp&vpos=preroll&vpmute=0&vpa=click&type=js&vad_type=linear&channel=vastadp&idtype=idfa&msid=com.belvano.LanviTix&rdid=94E2061B-6BD3-4D7F-AC62-17FD6C64095C&sdkv=h.3.510.0%2Fn.ios.3.22.1%2Fcom.belvano.LanviTix&osd=2&frm=0&sdr=1&hl=en&attmas=authorized&ms=sgkyRkVZ5Io7hG56ASVE4IzQX6Aq8liV6BRb2M1_1PSg_Aj5hp1lF0kUz5xmWpgbbJNd1ZP5_kbP_x0pbhz7Vvo5i1-ZN0XARHUHIE2xp1SIC31vAwxvywcLW50UeBQcjHNjY4bEZ6bWY3A0rmdhHsKBBPsuVHaf7gbRUwfFM7JhKbl0yVSNK7EdGaIc9-90cgPDyIq5vgo_9cGQQQBcnSST9AoKvw4KUPYOzYxDNGGe3q1mpMgw20GmSYSVacXq4yHxJ1ppfUiiCUVd1H_5LqvosU96u_Xxf4jJTwcrk31JY4JQaT9Y_BT1Y7gJRZSJlxPE_aM2Vwngo3tFTXn43g&is_amp=0&js=ima-ios.3.22.1&an=com.belvano.LanviTix&u_so=l&ctv=0&us_privacy=1YNN&sdki=445&ptt=20&vo=0&sdk_apis=7%2C8&omid_p=Google1%2Fios.3.22.1&sid=9D6AE12E-935D-4992-A57D-9AC6CD82999F&eid=95322027%2C95331589%2C95332046%2C95386528&url=com.belvano.LanviTix.adsenseformobileapps.com%2F&dlt=1777584256506&idt=56&dt=1777584266477&eo_id=67863AC6-AFE2-4F8D-8CD2-C5A3B76EE723&eo_id_ts=1777583581&pvsid=609224880080603&correlator=2600166197695940&scor=3928805119906784&submodel=iPhone12%2C1");
        set => SetSetting(nameof(StreamologyCameraVASTUrl), value);
    }

    public bool IsAggressivePositionFollowOn 
    { 
        get => GetSettingWithDefault(nameof(IsAggressivePositionFollowOn),false); 
        set => SetSetting(nameof(IsAggressivePositionFollowOn), value); 
    }

    public bool AreV3MessagesActivated 
    { 
        get => GetSettingWithDefault(nameof(AreV3MessagesActivated),false); 
        set => SetSetting(nameof(AreV3MessagesActivated), value); 
    }

    public AcmeMessageLogicContainerV3? CurrentAcmeMessageLogicContainerV3 
    { 
        get
        {
            // Setting null stores the JSON text "null", which deserializes back to null on the
            // next read.
            string? json = (string?)GetSettingWithDefault(nameof(CurrentAcmeMessageLogicContainerV3), null);
            if (json == null)
            {
                return null;
            }

            return Newtonsoft.Json.JsonConvert.DeserializeObject<LanviTix.WinUI.Services.Messaging.Models.V3.AcmeMessageLogicContainerV3>(json);
        }
        set => SetSetting(nameof(CurrentAcmeMessageLogicContainerV3), Newtonsoft.Json.JsonConvert.SerializeObject(value)); 
    }
    public bool IsNewSpcOutlookLayerActivated { get => GetSettingWithDefault(nameof(IsNewSpcOutlookLayerActivated), false); set => SetSetting(nameof(IsNewSpcOutlookLayerActivated), value); }
    public bool IsHailFeatureActivated { get => GetSettingWithDefault(nameof(IsHailFeatureActivated), false); set => SetSetting(nameof(IsHailFeatureActivated), value); }
    public bool IsLiveVideoChatActivated { get => GetSettingWithDefault(nameof(IsLiveVideoChatActivated), false); set => SetSetting(nameof(IsLiveVideoChatActivated), value); }

    #endregion Experimental Settings

    public LanviTix.WinUI.Core.Theme Theme
    {
        get 
        {
            // Stored as the enum member's name. Only the exact, case-sensitive names Dark, Light
            // and System are recognized; anything else, including a non-string value, reads as
            // Dark. Example: "light" reads as Dark.
            var themeValueObject = GetSettingWithDefault(nameof(Theme), Core.Theme.Dark.ToString());
            if ( themeValueObject is string themeValueString )
            {
                switch (themeValueString)
                {
                    case nameof(Core.Theme.Dark):
                        return Core.Theme.Dark;
                    case nameof(Core.Theme.Light):
                        return Core.Theme.Light;
                    case nameof(Core.Theme.System):
                        return Core.Theme.System;
                }
            }

            return Core.Theme.Dark;
        }
        // Writes the member name, which matches the names the getter switches on.
        set => SetSetting(nameof(Theme), value.ToString());
    }

    public bool IsCurrentLocationAvailable
    {
        get => GetSettingWithDefault(nameof(IsCurrentLocationAvailable), false);
        set => SetSetting(nameof(IsCurrentLocationAvailable), value);
    }

    public List<string> PushNotificationTags
    {
        get
        {
            // The default is the serialized empty list, "[]", so an unset key deserializes to an
            // empty list rather than null.
            var json = GetSettingWithDefault(nameof(PushNotificationTags), JsonConvert.SerializeObject(new List<string>()));
            return JsonConvert.DeserializeObject<List<string>>(json);
        }
        set
        {
            // Every write also stamps PushNotificationTagsDateTime with the local current time,
            // even when the list is unchanged.
            SetSetting(nameof(PushNotificationTags), JsonConvert.SerializeObject(value));
            this.PushNotificationTagsDateTime = DateTimeOffset.Now;
        }
    }

    #region CurrentUserOverlayModel

    /// <summary>
    /// Cached live instance; null until the first read or write.
    /// </summary>
    private OverlayModel? _currentUserOverlayModel;
    public OverlayModel CurrentUserOverlayModel
    {
        get
        {
            // The first read loads the stored model and attaches the refresh-interval handler, so
            // later interval edits on that instance are saved.
            if (_currentUserOverlayModel == null)
            {
                _currentUserOverlayModel = CurrentUserOverlayModelStored;
                OnCurrentUserOverlayModelChanged(null, _currentUserOverlayModel);
            }
            return _currentUserOverlayModel;
        }
        set
        {
            // Loads the stored model first, so the comparison and the handler detach act on the
            // current instance even if the getter was never called.
            _currentUserOverlayModel ??= CurrentUserOverlayModelStored;

            if (_currentUserOverlayModel != value)
            {
                var oldValue = _currentUserOverlayModel;
                _currentUserOverlayModel = value;
                // Order: move the refresh-interval handler from the old model to the new one,
                // persist the new model, then notify observers.
                OnCurrentUserOverlayModelChanged(oldValue, value);
                CurrentUserOverlayModelStored = value;
                this.RaisePropertyChanged(nameof(CurrentUserOverlayModel));
            }
        }
    }

    /// <summary>
    /// Blank or missing JSON yields OverlayModel.Default; each read deserializes a fresh object.
    /// </summary>
    private OverlayModel CurrentUserOverlayModelStored
    {
        get
        {
            var json = GetSettingWithDefault(nameof(CurrentUserOverlayModelStored), "");
            return !string.IsNullOrWhiteSpace(json) 
                ? Newtonsoft.Json.JsonConvert.DeserializeObject<OverlayModel>(json) 
                : OverlayModel.Default;
        }
        set => SetSetting(nameof(CurrentUserOverlayModelStored), Newtonsoft.Json.JsonConvert.SerializeObject(value));
    }

    /// <summary>
    /// Detaches from the outgoing model and attaches to the incoming one, so only one model at a
    /// time feeds refresh-interval changes back into storage.
    /// </summary>
    private void OnCurrentUserOverlayModelChanged(OverlayModel? oldValue, OverlayModel? value)
    {
        if (oldValue != null)
        {
            oldValue.RefreshIntervalChanged -= OverlayModel_RefreshIntervalChanged;
        }

        if (value != null)
        {
            value.RefreshIntervalChanged += OverlayModel_RefreshIntervalChanged;
        }
    }

    private void OverlayModel_RefreshIntervalChanged(OverlayModel sender, TimeSpan args)
    {
        // Re-serializes the whole model that raised the event, saving its new interval together
        // with the rest of its state.
        CurrentUserOverlayModelStored = sender;
    }

    #endregion CurrentUserOverlayModel

    public List<string> PushNotificationPreferenceTags
    {
        get
        {
            // Same "[]" default as PushNotificationTags, but this setter records no timestamp.
            var json = GetSettingWithDefault(nameof(PushNotificationPreferenceTags), JsonConvert.SerializeObject(new List<string>()));
            return JsonConvert.DeserializeObject<List<string>>(json);
        }
        set => SetSetting(nameof(PushNotificationPreferenceTags), JsonConvert.SerializeObject(value));
    }

    public IPoint? PushNotificationLastCurrentLocationPointSent
    {
        get
        {
            // Stored as a composite of two doubles under the keys Lat and Lon; any other stored
            // shape, including nothing at all, reads as null.
            var value = GetSettingWithDefault(nameof(PushNotificationLastCurrentLocationPointSent), null);
            if(value is Windows.Storage.ApplicationDataCompositeValue compositeValue)
            {
                return new Geo.Point((double)compositeValue["Lat"], (double)compositeValue["Lon"]);
            }
            return null;
        }
        set
        {
            if ( value is not null )
            {
                var compositeValue = new Windows.Storage.ApplicationDataCompositeValue();
                compositeValue["Lat"] = value.Lat;
                compositeValue["Lon"] = value.Lon;
                SetSetting(nameof(PushNotificationLastCurrentLocationPointSent), compositeValue);
            }
            else
            {
                SetSetting(nameof(PushNotificationLastCurrentLocationPointSent), null);
            }
            // A point write and a null write both record the local current time in
            // PushNotificationLastCurrentLocationDateTime.
            this.PushNotificationLastCurrentLocationDateTime = DateTimeOffset.Now;
        }
    }

    public bool PushNotificationSendTagsException
    {
        get => GetSettingWithDefault(nameof(PushNotificationSendTagsException), false);
        set => SetSetting(nameof(PushNotificationSendTagsException), value);
    }

    public bool PushNotificationLastCurrentLocationPointException
    {
        get => GetSettingWithDefault(nameof(PushNotificationLastCurrentLocationPointException), false);
        set => SetSetting(nameof(PushNotificationLastCurrentLocationPointException), value);
    }

    public DateTimeOffset PushNotificationLastCurrentLocationDateTime
    {
        get => GetSettingWithDefault(nameof(PushNotificationLastCurrentLocationDateTime), DateTimeOffset.MinValue);
        // The private setter is used only as a side effect of the location point setter.
        private set => SetSetting(nameof(PushNotificationLastCurrentLocationDateTime), value);
    }

    public DateTimeOffset PushNotificationTagsDateTime
    {
        get => GetSettingWithDefault(nameof(PushNotificationTagsDateTime), DateTimeOffset.MinValue);
        // Written only by the PushNotificationTags setter.
        private set => SetSetting(nameof(PushNotificationTagsDateTime), value);
    }

    public string PushNotificationLanguage
    {
        get => GetSettingWithDefault(nameof(PushNotificationLanguage), string.Empty);
        set => SetSetting(nameof(PushNotificationLanguage), value);
    }

    public DateTimeOffset PushNotificationLastOpen
    {
        // With nothing stored, each read returns the current UTC time rather than a fixed value.
        get => GetSettingWithDefault(nameof(PushNotificationLastOpen), DateTimeOffset.UtcNow);
        set => SetSetting(nameof(PushNotificationLastOpen), value);
    }

    public bool NeedToSendUriPushTokenImmediately
    {
        get => GetSettingWithDefault(nameof(NeedToSendUriPushTokenImmediately), false);
        set => SetSetting(nameof(NeedToSendUriPushTokenImmediately), value);
    }

    public bool NeedToSendTagsImmediately
    {
        get => GetSettingWithDefault(nameof(NeedToSendTagsImmediately), false);
        set => SetSetting(nameof(NeedToSendTagsImmediately), value);
    }

    public bool LogToFile
    {
        get => GetSettingWithDefault(nameof(LogToFile), true);
        set => SetSetting(nameof(LogToFile), value);
    }

    public bool IsShareAnimationZipLargeFilesEnabled
    {
        get => GetSettingWithDefault(nameof(IsShareAnimationZipLargeFilesEnabled), true);
        set => SetSetting(nameof(IsShareAnimationZipLargeFilesEnabled), value);
    }

    public string CurrentLanguage
    {
        get => GetSettingWithDefault(nameof(CurrentLanguage), string.Empty);
        set => SetSetting(nameof(CurrentLanguage), value);
    }

    public bool IsNextLanguageAvailable
    {
        get => GetSettingWithDefault(nameof(IsNextLanguageAvailable), false);
        set => SetSetting(nameof(IsNextLanguageAvailable), value);
    }
    
    public string NextLanguage
    {
        get => GetSettingWithDefault(nameof(NextLanguage), string.Empty);
        set => SetSetting(nameof(NextLanguage), value);
    }

    public bool IsAutoRefreshNearbyImagesEnabled
    {
        get => GetSettingWithDefault(nameof(IsAutoRefreshNearbyImagesEnabled), true);
        set => SetSetting(nameof(IsAutoRefreshNearbyImagesEnabled), value);
    }

    #region Remote Configuration

    public bool IsPhotoShareV3Activated
    {
        get
        {
            return GetSettingWithDefault(nameof(IsPhotoShareV3Activated), false);
        }
        set => SetSetting(nameof(IsPhotoShareV3Activated), value);
    }

    public bool IsWebhooksActivated
    {
        get
        {
            return GetSettingWithDefault(nameof(IsWebhooksActivated), false);
        }
        set => SetSetting(nameof(IsWebhooksActivated), value);
    }

    public bool IsPanelPlacementActivated
    {
        get
        {
            return GetSettingWithDefault(nameof(IsPanelPlacementActivated), false);
        }
        set => SetSetting(nameof(IsPanelPlacementActivated), value);
    }

    public bool IsPanelFloatingLookActivated
    {
        get
        {
            return GetSettingWithDefault(nameof(IsPanelFloatingLookActivated), false);
        }
        set => SetSetting(nameof(IsPanelFloatingLookActivated), value);
    }

    public bool IsYoutubeVideoV3Activated
    {
        get
        {
            return GetSettingWithDefault(nameof(IsYoutubeVideoV3Activated), false);
        }
        set => SetSetting(nameof(IsYoutubeVideoV3Activated), value);
    }

    public bool IsVideoCountsEnabled
    {
        get
        {
            return GetSettingWithDefault(nameof(IsVideoCountsEnabled), true);
        }
        set => SetSetting(nameof(IsVideoCountsEnabled), value);
    }

    public bool IsMesoscaleDiscussionsActivated
    {
        get
        {
            return GetSettingWithDefault(nameof(IsMesoscaleDiscussionsActivated), true);
        }
        set => SetSetting(nameof(IsMesoscaleDiscussionsActivated), value);
    }

    public bool IsMeteorologyNotesActivated
    {
        get => GetSettingWithDefault(nameof(IsMeteorologyNotesActivated), true);
        set => SetSetting(nameof(IsMeteorologyNotesActivated), value);
    }

    public bool IsPluginsActivated
    {
        get => GetSettingWithDefault(nameof(IsPluginsActivated), true);
        set => SetSetting(nameof(IsPluginsActivated), value);
    }

    public bool IsVerticalSliceActivated
    {
        get => GetSettingWithDefault(nameof(IsVerticalSliceActivated), true);
        set => SetSetting(nameof(IsVerticalSliceActivated), value);
    }

    public bool DontShowVerticalSliceTutorialAgain
    {
        get => GetSettingWithDefault(nameof(DontShowVerticalSliceTutorialAgain), false);
        set => SetSetting(nameof(DontShowVerticalSliceTutorialAgain), value);
    }

    #endregion Remote Configuration

    #region Photo Share Settings

    private LRUCache<string, PhotoShareVoteResponse>? photoShareLikeCache;
    /// <summary>
    /// Built on first access with the argument 50 and seeded from the persisted list. After that,
    /// each put rewrites the whole persisted list from the cache's key-value list, and later reads
    /// return the same instance.
    /// </summary>
    public ICache<string, PhotoShareVoteResponse> PhotoShareLikeCache
    {
        get
        {
            if (photoShareLikeCache is null)
            {
                photoShareLikeCache = new LRUCache<string, PhotoShareVoteResponse>(50);
                photoShareLikeCache.InitializeFrom(PhotoShareLikeCacheList);
                photoShareLikeCache.PutExecuted += (_, _) => PhotoShareLikeCacheList = photoShareLikeCache.KeyValueList;
            }
            return photoShareLikeCache;
        }
    }

    public List<(string Key, PhotoShareVoteResponse Response)> PhotoShareLikeCacheList
    {
        get
        {
            // Stored as JSON of value tuples; Newtonsoft writes the tuple fields as Item1 and
            // Item2, not Key and Response, and reads them back under those same names.
            var json = GetSettingWithDefault(nameof(PhotoShareLikeCacheList), JsonConvert.SerializeObject(new List<(string Key, PhotoShareVoteResponse Response)>()));
            return JsonConvert.DeserializeObject<List<(string Key, PhotoShareVoteResponse Response)>>(json)!;
        }
        set => SetSetting(nameof(PhotoShareLikeCacheList), JsonConvert.SerializeObject(value));
    }
    #endregion Photo Share settings

    #region IClientSettings

    /// <summary>
    /// In-memory copy of the decrypted record; null until the first read and again after a reset.
    /// </summary>
    private LanviTix.WinUI.Core.MSAuth.UserAcmeMsalInfo? _userAcmeMsalInfo;

    /// <summary>
    /// Encrypted persistence wrapper for the MSAL user identity. Reads decrypt on first
    /// access and cache the deserialized record in memory; writes encrypt and persist.
    /// Hands back an empty instance when there is no stored data. Never returns null.
    /// </summary>
    public LanviTix.WinUI.Core.MSAuth.UserAcmeMsalInfo UserAcmeMsalInfo
    {
        get
        {
            // The first read decrypts and parses the stored string once; later reads return the
            // cached object.
            _userAcmeMsalInfo ??= HydrateMsalInfo();
            return _userAcmeMsalInfo;
        }
        set
        {
            // Only a different value is written. The key comes from CryptographicId, which creates
            // and saves one on first use, so a first write can also store a new key. The cache is
            // updated only after Protect returns, so a throwing Protect leaves both the cache and
            // storage unchanged.
            if (_userAcmeMsalInfo != value)
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(value);
                var cryptographicId = this.CryptographicId;
                var protectedBase64 = Utility.StringEncryption.Protect(json, cryptographicId);
                _userAcmeMsalInfo = value;
                SetSetting(nameof(UserAcmeMsalInfo), protectedBase64);
            }
        }
    }

    public bool TryResetUserAcmeMsalInfo()
    {
        // Returns false when there is nothing to clear. Otherwise it drops the cache and blanks
        // the stored string, so the next read returns an empty record; CryptographicId is kept.
        if (!IsUserAcmeMsalInfoAlreadyReset())
        {
            _userAcmeMsalInfo = null;
            SetSetting(nameof(UserAcmeMsalInfo), "");
            return true;
        }
        return false;
    }

    private bool IsUserAcmeMsalInfoAlreadyReset()
    {
        var defaultUserAcmeMsalInfo = new LanviTix.WinUI.Core.MSAuth.UserAcmeMsalInfo();

        // Counts as reset when the cache is empty or equals a fresh default instance, and the
        // stored string is exactly empty. Whitespace or any stored ciphertext means not reset. The
        // comparison uses ==, so its result depends on how the record type defines equality.
        return (_userAcmeMsalInfo == null || _userAcmeMsalInfo == defaultUserAcmeMsalInfo) && string.Empty == GetSettingWithDefault(nameof(UserAcmeMsalInfo), "");
    }

    private LanviTix.WinUI.Core.MSAuth.UserAcmeMsalInfo HydrateMsalInfo()
    {
        var result = new LanviTix.WinUI.Core.MSAuth.UserAcmeMsalInfo();
        var rawValue = GetSettingWithDefault(nameof(UserAcmeMsalInfo), "");
        // Only a non-blank string is decrypted; anything else returns the empty record.
        if (rawValue is string encryptedBase64 && !string.IsNullOrWhiteSpace(encryptedBase64))
        {
            try
            {
                var cryptographicId = this.CryptographicId;
                // Decrypts with the same CryptographicId the setter used when writing.
                var json = Utility.StringEncryption.Unprotect(encryptedBase64, cryptographicId);
                if (!string.IsNullOrWhiteSpace(json))
                {
                    result = Newtonsoft.Json.JsonConvert.DeserializeObject<LanviTix.WinUI.Core.MSAuth.UserAcmeMsalInfo>(json) ?? new LanviTix.WinUI.Core.MSAuth.UserAcmeMsalInfo();
                }

                // A record that decrypts but reports itself invalid is logged, breaks into an
                // attached debugger, and has its stored string blanked; the parsed record is still
                // returned.
                if (!result.IsValid)
                {
                    this._logger?.LogCritical("A saved UserAcmeMsalInfo is returning as invalid.. which really shouldn't be so");
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }
                    SetSetting(nameof(UserAcmeMsalInfo), "");
                }
            }
            catch (Exception)
            {
                // Decryption and parse failures are swallowed. The empty record is returned and
                // cached, and the stored ciphertext stays in place, so a new instance will try to
                // read it again.
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        return result;
    }

    /// <summary>
    /// A random 50-byte secret that protects the stored MSAL user record at rest.
    /// Generated on first use and persisted locally.
    /// </summary>
    public string CryptographicId
    {
        get
        {
            // Generated once and then saved: 50 random bytes encode to 68 Base64 characters (17
            // groups of four, ending in a single "="). Every later read returns the stored text.
            var cryptographicId = (string)GetSettingWithDefault(nameof(CryptographicId), "");
            if (string.IsNullOrWhiteSpace(cryptographicId))
            {
                cryptographicId = Convert.ToBase64String(System.Security.Cryptography.RandomNumberGenerator.GetBytes(50));
                SetSetting(nameof(CryptographicId), cryptographicId);
            }

            return cryptographicId;
        }
    }

    public bool IsMapWarningFiltersActive
    {
        get => GetSettingWithDefault(nameof(IsMapWarningFiltersActive), true);
        set => SetSetting(nameof(IsMapWarningFiltersActive), value);
    }

    public Uri PushToken
    {
        get
        {
            // Blank or missing text yields null. Non-blank text must be an absolute URI, or the
            // Uri constructor throws UriFormatException.
            string? uriString = GetSettingWithDefault(nameof(PushToken), "");
            if(string.IsNullOrWhiteSpace(uriString) == false)
            {
                return new Uri(uriString ?? "");
            }
            else
            {
                return null;
            }
        }
        // Null is stored as an empty string, which the getter turns back into null.
        set => SetSetting(nameof(PushToken), value?.ToString() ?? "");
    }

    public void LoadSettings(SceneSettings histSettings)
    {
        // The first call runs the scenes service factory given to the constructor; later calls
        // reuse that instance.
        var _scenesService = this._scenesService.Value;
        _scenesService.LoadSettings(histSettings);
    }

    #endregion IClientSettings

    #region IDisposable

    public void Dispose()
    {
        // Releases the two-way command bar binding made in the constructor.
        this._disposables.Dispose();
    }

    #endregion IDisposable
}
