/*
 * Holds one map pane's settings as a reactive object. Most properties read and write a keyed store
 * through GetSettingWithDefault and SetSetting, which use the persistence service when one is
 * given and an in-memory set otherwise. Each write raises ReactiveUI change events. For keys the
 * name mapper knows, each write also pushes an event on TectonicPropertyObservable for the map
 * side, which reads values back by its own keys through the ...ValueForPref methods. Subscriptions
 * made in the constructor keep dependent flags in step. Once IsTectonicInitialized turns true,
 * which needs MyMapControl set first, map center and road state flow back from the control.
 * Switching into or out of Historical animation swaps whole scene settings.
 */
using System;
using System.Collections.Generic;
using Acme.Core;
using System.Linq;
using Microsoft.Extensions.Logging;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Globalization;
using TectonicWinUI.Interfaces;
using System.Diagnostics;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using ReactiveUI.Binding;
using Acme.Core.Geo;
using ReactiveUI;
using LanviTix.WinUI;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Tectonic;
using System.Runtime.InteropServices;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.Services;
using Microsoft.UI.Input;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Core.Attributes;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;
using System.Threading;

namespace TectonicWinUI;

/// <summary>
/// Derived classes supply MyMapControl, and IsSecondary is virtual so a second pane can report
/// itself. Dispose releases every subscription added to _disposables, including the map-control
/// subscriptions made at initialization.
/// </summary>
public abstract class TectonicSettingsBase : ReactiveObject, IDisposable, ITectonicSettingsInternal
{
    /// <summary>
    /// In-memory key/value store that every read and write path uses instead of the persistence
    /// service when _settingsPersistance is null. Settings written this way live only as long as
    /// this instance.
    /// </summary>
    internal readonly VolatilePropertySet _volatilePropertySet = new();
    protected internal readonly ISettingPersistence _settingsPersistance;
    protected internal readonly IClientSettings _clientSettings;
    /// <summary>
    /// Minimal GeoJSON document, a FeatureCollection with an empty features array. The GeoJSON
    /// content getters return it whenever the stored text is missing or blank, so callers get a
    /// valid document rather than an empty string.
    /// </summary>
    protected internal const string kFeatureCollectionEmpty = "{\"type\":\"FeatureCollection\",\"features\":[]}";

    /// <summary>
    /// Collects every subscription made in SetUpObservables and SetUpTectonicObservableHandlers;
    /// disposing it in Dispose ends them all at once.
    /// </summary>
    protected internal readonly CompositeDisposable _disposables;
    internal readonly SettingNameMapper _nameMapper;
    internal readonly ILogger _logger;
    internal readonly ILanviTixApp _app;
    internal readonly IWinUISyncProvider _winUISyncProvider;
    /// <summary>
    /// Pointer events from the shared static subject, delivered on the sync provider's queue
    /// scheduler; built once in the constructor and handed out by
    /// TectonicPointerLocationObservable.
    /// </summary>
    internal readonly IObservable<TectonicPointerMovedEvent> _tectonicPointerPointObservable;
    internal ISceneServiceCore _scenesService;
    /// <summary>
    /// Set while SetUpToShowHistorical or RestoreFromHistorical load scene settings. AnimationType
    /// assignments made during that load then skip the historical switching logic instead of
    /// re-entering it from inside itself.
    /// </summary>
    private bool _skipHistoricalCheck;
    /// <summary>
    /// Source behind TectonicPropertyObservable. RaiseToTectonic feeds it, and so do the few
    /// setters that build their own event, such as HistoricalHurricaneDiscussion and
    /// HistoricalRadarUtcUnixTimeSeconds.
    /// </summary>
    internal readonly Subject<TectonicPropertyChangedEventArgs> _techPropChangedSubject = new();
    public abstract Map MyMapControl { get; protected internal set; }
    private bool _isTectonicInitialized;

    /// <summary>
    /// Identity of this pane, fixed per instance. It is stamped on every pointer event this pane
    /// publishes and shortened by AaaId.
    /// </summary>
    internal readonly Guid _paneId = Guid.NewGuid();

    /// <summary>
    /// Storage key for the start timestamp of the last eclipse that DoEclipseOneTimeOn switched on
    /// automatically; comparing against it keeps the auto-on to one time per eclipse.
    /// </summary>
    private const string EclipseAutoOnMarkerKey = "EclipseOneTimeOnStartTs";
    /// <summary>
    /// How many times a paused loop may ask the map again for its newest frame before the retries
    /// stop.
    /// </summary>
    private const int SnapToLatestAttempts = 3;
    /// <summary>
    /// Position sent just before 1.0 on each retry, so two distinct values go out one after the
    /// other.
    /// </summary>
    private const double SnapToLatestNudge = 0.99999;
    private const double SnapToLatestTolerance = 0.001;
    /// <summary>
    /// Retries left for snapping a paused loop to the latest frame. It is read and written only
    /// through Volatile and Interlocked operations, so concurrent takes and refills do not lose
    /// counts.
    /// </summary>
    private int _snapToLatestAttemptsLeft;
    /// <summary>
    /// Position currently being sent out; the AnimationScrubberPosition setter drops an incoming
    /// value equal to it. It is NaN while idle, and because NaN compares unequal to everything, no
    /// value is dropped then.
    /// </summary>
    private double _positionBeingPassedOn = double.NaN;

    /// <summary>
    /// Default comma-separated list of enabled alert tags, returned by MapAlertEnabledPhenoms when
    /// nothing is stored.
    /// </summary>
    private string kDefaultMapAlerts = "nws.as.y,nws.af.w,nws.af.y,nws.sm.y,nws.ds.y,nws.bh.s,nws.bw.y,nws.cf.w,nws.cf.a,nws.cf.y,nws.cf.s,nws.ff.w,nws.ff.a,nws.fl.w,nws.fa.w,nws.fl.a,nws.fa.a,nws.fl.y,nws.fa.y,nws.fl.s,nwsup.w,nws.up.a,nws.up.y,nws.ls.w,nws.ls.a,nws.ls.y,nws.ls.s,nws.rp.s,nws.ts.w,nws.ts.a,nws.ts.y,nws.ew.w,nws.hu.w,nws.hu.a,nws.hls,nws.hf.w,nws.hr.a,nws.ss.w,nws.ss.a,nws.tr.w,nws.tr.a,nws.ty.w,nws.ty.a,nws.se.w,nws.se.a,nws.lw.y,nws.lo.y,nws.mh.w,nws.mh.y,nws.mf.y,nws.ms.y,nws.sc.y,nws.sr.w,nws.sr.a,nws.xh.w,nws.hw.w,nws.fw.w,nws.fw.a,nws.sps,nws.wi.y,nws.sv.w,nws.sv.a,nws.to.w,nws.to.a,nws.bz.w,nws.ec.w,nws.ec.a,nws.fz.w,nws.fz.a,nws.fr.y,nws.hz.w,nws.is.w,nws.le.w,nws.sq.w,nws.wc.w,nws.cw.y,nws.ws.w,nws.ws.a,nws.ww.y,aus.ban.w,aus.fww.w,aus.flw.w,aus.fla.a,aus.hsw.w,aus.mww.w,aus.frw.w,aus.rwa.a,aus.stw.w,aus.sww.w,aus.sqw.w";

    /// <summary>
    /// Field order matters here. The name mapper, persistence and logger are assigned before
    /// SetUpObservables because ReactiveUI's WhenAnyValue emits each current value at subscription.
    /// Several handlers therefore run inside this constructor, reading settings and possibly
    /// writing them through SetSetting and RaiseToTectonic.
    /// </summary>
    internal TectonicSettingsBase(ILanviTixApp app, IWinUISyncProvider winUISyncProvider, ISettingPersistence settingPersistence, IClientSettings clientSettings, SettingNameMapper nameMapper, ILogger logger)
    {
        _app = app;
        _winUISyncProvider = winUISyncProvider;
        _logger = logger;
        _settingsPersistance = settingPersistence;
        _clientSettings = clientSettings;
        _disposables = [];
        _nameMapper = nameMapper;
        // ObserveOn moves delivery of pointer events to the queue scheduler, so subscribers are
        // not called on the thread that called PointerMoved.
        _tectonicPointerPointObservable = _tectonicPointerMovedSubject.ObserveOn(_winUISyncProvider.QueueScheduler).AsObservable();
        SetUpObservables(_disposables, settingPersistence as LanviTix.WinUI.Common.Settings.SettingsManager);
    }
    /// <summary>
    /// Must be called before any switch into or out of Historical animation, because
    /// SetUpToShowHistorical and RestoreFromHistorical call straight into this service.
    /// </summary>
    public void SetSceneSettingsService(ISceneServiceCore scenesService)
    {
        _scenesService = scenesService;
    }
    /// <summary>
    /// Wires property-to-property reactions. Each WhenAnyValue emits the current value once on
    /// subscribe and then on each change, so every reaction also runs now against the stored
    /// values. At startup a stored IsDisplayingSpcLayer of true is converted at once, and the SPC
    /// outlook flags are recomputed.
    /// </summary>
    private void SetUpObservables(CompositeDisposable disposables, LanviTix.WinUI.Common.Settings.SettingsManager settingsManager)
    {
        // Only the true value passes the filter, so the control is touched only after
        // initialization. The stored center is pushed to the control unless the two are already
        // close enough, then the control's own observables are wired. This runs each time the flag
        // changes to true.
        this.WhenAnyValue(t => t.IsTectonicInitialized)
            .Where(init => init)
            .Subscribe(_ =>
            {
                ExceptionEmitterHelper.ThrowWhenNull(MyMapControl, "TectonicSettings.MapControl");
                if (!new PointProxy(MapCenter).CloseEnough(MyMapControl.MapCenterPoint))
                {
                    MyMapControl.MapCenterPoint = MapCenter;
                }
                SetUpTectonicObservableHandlers(_disposables);
            })
            .DisposeWith(_disposables);

        this.WhenAnyValue(ts => ts.CurrentLocationLatitude)
            .Subscribe(_ =>
            {
            })
            .DisposeWith(_disposables);

        // Any of the three inputs changing (the outlooks toggle or either Indirect choice)
        // recomputes both the SPC layer and the snow layer.
        this.WhenAnyValue(ts => ts.IsDisplayingWeatherOutlooks).Subscribe(_ =>
        {
            TryUpdateIsDisplayingSpcLayerAndIsDisplayingSnowLayer();
        })
        .DisposeWith(_disposables);

        this.WhenAnyValue(ts => ts.IsDisplayingSnowLayerIndirect).Subscribe(_ =>
        {
            TryUpdateIsDisplayingSpcLayerAndIsDisplayingSnowLayer();
        })
        .DisposeWith(_disposables);

        this.WhenAnyValue(ts => ts.IsDisplayingSpcLayerIndirect).Subscribe(_ =>
        {
            TryUpdateIsDisplayingSpcLayerAndIsDisplayingSnowLayer();
        })
        .DisposeWith(_disposables);

        // The wildfire toggle recomputes both hotspots and smoke, since both depend on it; the two
        // Indirect choices below each recompute only their own layer.
        this.WhenAnyValue(ts => ts.IsDisplayingWildfires).Subscribe(_ =>
        {
            TryUpdateIsDisplayingHotspotsAndIsDisplayingSmoke();
        })
        .DisposeWith(_disposables);

        this.WhenAnyValue(ts => ts.IsDisplayingHotspotsIndirect).Subscribe(_ =>
        {
            TryUpdateIsDisplayingHotspots();
        }).DisposeWith(_disposables);

        this.WhenAnyValue(ts => ts.IsDisplayingSmokeIndirect).Subscribe(_ =>
        {
            TryUpdateIsDisplayingSmoke();
        }).DisposeWith(_disposables);

        // Combines two properties: per-station counts as selected only when AnimationType is
        // PerStation and PerStationId is not blank. For example, PerStation with an empty id gives
        // false, and any other animation type gives false whatever the id.
        this.WhenAnyValue(ts => ts.AnimationType, ts => ts.PerStationId, (aniType, statId) => aniType == AnimationType.PerStation && !string.IsNullOrWhiteSpace(statId))
        .Subscribe(isPerStationSelected =>
        {
            IsPerStationSelected = isPerStationSelected;
        })
        .DisposeWith(_disposables);

        this.WhenAnyValue(ts => ts.MapToolsMode)
        .Subscribe(mtm =>
        {
        })
    .DisposeWith(_disposables);

        // A change to either the master outlook flag or the chosen config re-runs
        // CheckSpcOutlookLayers, which clears every day/type flag and then sets at most one.
        this.WhenAnyValue(ts => ts.IsDisplayingSpcOutlookLayer).Subscribe(_ =>
        {
            CheckSpcOutlookLayers();
        })
        .DisposeWith(_disposables);

        this.WhenAnyValue(ts => ts.LastSpcOutlookConfig).Subscribe(_ =>
        {
            CheckSpcOutlookLayers();
        })
        .DisposeWith(_disposables);

        // Redirects the obsolete single SPC flag. Turning it on immediately turns it back off,
        // shows the outlook layer instead and picks a Categorical day-1 config. Those two writes
        // then trigger the outlook subscriptions above.
        this.WhenAnyValue(ts => ts.IsDisplayingSpcLayer).Subscribe(_ =>
        {
            if (IsDisplayingSpcLayer)
            {
                IsDisplayingSpcLayer = false;
                IsDisplayingSpcOutlookLayer = true;
                LastSpcOutlookConfig = new Classes.SPCCatOutlooks.SPCOutlookConfig(Enums.SPCCatOutlooks.SpcType.Categorical, 1);
            }
        })
        .DisposeWith(_disposables);
    }
    /// <summary>
    /// Wires data coming back from the control. A center change updates MapCenter only when it is
    /// not close enough to the stored one, so small differences do not bounce back and forth with
    /// the push done at initialization. Road-state text goes to LastRouteCastWxStatus.
    /// </summary>
    private void SetUpTectonicObservableHandlers(CompositeDisposable disposables)
    {
        ExceptionEmitterHelper.ThrowWhenNull(MyMapControl, "TectonicSettings.MapControl");

        IObservable<IPoint> CenterObservable = MyMapControl.MapCenterObservable;
        CenterObservable.Subscribe(newCenter =>
        {
            if (!new PointProxy(newCenter).CloseEnough(MapCenter))
            {
                MapCenter = newCenter;
            }
        }).DisposeWith(_disposables);

        IObservable<string> roadCastStatusObs = MyMapControl.RoadStateObservable;
        roadCastStatusObs.Subscribe(status =>
        {
            LastRouteCastWxStatus = status;
        }).DisposeWith(_disposables);
    }
    /// <summary>
    /// Disposes every subscription collected in _disposables.
    /// </summary>
    public void Dispose()
    {
        _disposables.Dispose();
    }

    /// <summary>
    /// Exposed through AsObservable, so holders of the observable cannot push events into the
    /// subject.
    /// </summary>
    public virtual IObservable<TectonicPropertyChangedEventArgs> TectonicPropertyObservable => _techPropChangedSubject.AsObservable();
    private static readonly Subject<TectonicPointerMovedEvent> _tectonicPointerMovedSubject = new();
    public virtual IObservable<TectonicPointerMovedEvent> TectonicPointerLocationObservable => _tectonicPointerPointObservable;

    /// <summary>
    /// Publishes a change to the map side only for keys the name mapper knows; other keys are not
    /// sent at all. The mapping attributes supply the value type carried by the event. A
    /// COMException thrown by a subscriber during OnNext is logged with the event and swallowed;
    /// other exceptions reach the calling setter.
    /// </summary>
    protected void RaiseToTectonic(string key, object value, object oldValue)
    {
        TectonicPropertyChangedEventArgs tecEvent = null;
        try
        {
            if (_nameMapper.TryGetValue(key, out MappingAttributes attrs))
            {
                tecEvent = new TectonicPropertyChangedEventArgs(key, attrs.Type, oldValue, value, attrs);
                _techPropChangedSubject.OnNext(tecEvent);
            }
        }
        catch (COMException cex)
        {
            _logger?.LogCritical(69, cex, $"Had a COMException with System.Reactive attempting to call `_techPropChangedSubject.OnNext( model )` in {nameof(TectonicSettingsBase)}.{nameof(RaiseToTectonic)} Error setting {key} to {value}", tecEvent); 
        }
    }

    /// <summary>
    /// Pushes pointer positions into a static subject shared by every instance, tagged with this
    /// pane's id. Each pane's TectonicPointerLocationObservable therefore carries events from all
    /// panes, and subscribers tell them apart by PaneId. A COMException from a subscriber is logged
    /// and swallowed.
    /// </summary>
    public void PointerMoved(PointerPoint absolutePoint, PointerPoint relativePoint)
    {
        TectonicPointerMovedEvent tecEvent = null;
        try
        {
            tecEvent = new TectonicPointerMovedEvent(PaneId, absolutePoint, relativePoint);
            _tectonicPointerMovedSubject.OnNext(tecEvent);
        }
        catch (COMException cex)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
            _logger?.LogCritical(69, cex, $"Had a COMException with System.Reactive attempting to call `_tectonicPointerMovedSubject.OnNext( model )` in {nameof(TectonicSettingsBase)}.{nameof(PointerMoved)} Error setting {nameof(absolutePoint)} to {absolutePoint} and {nameof(relativePoint)} to {relativePoint}", tecEvent); 
        }
    }

    /// <summary>
    /// Setting the flag in either direction throws while MyMapControl is still null, so SetMap must
    /// come first. The initialization subscription in SetUpObservables depends on this because it
    /// uses the control right away.
    /// </summary>
    public bool IsTectonicInitialized
    {
        get
        {
            return _isTectonicInitialized;
        }
        set
        {
            if (MyMapControl is null)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                throw new NullReferenceException("MapControl for Tectonic has not been set yet, the Initalize property should not have been set");
            }
            this.RaiseAndSetIfChanged(ref _isTectonicInitialized, value);
        }
    }

    bool _isPerStationSelected;
    public bool IsPerStationSelected
    {
        get { return _isPerStationSelected; }
        set { this.RaiseAndSetIfChanged(ref _isPerStationSelected, value); }
    }

    DateTimeOffset _animationTimestamp;
    public DateTimeOffset AnimationTimestamp
    {
        get { return _animationTimestamp; }
        set { this.RaiseAndSetIfChanged(ref _animationTimestamp, value); }
    }

    bool _isTimestampValid;
    public bool IsTimestampValid
    {
        get { return _isTimestampValid; }
        set { this.RaiseAndSetIfChanged(ref _isTimestampValid, value); }
    }

    IRadarPaletteCollection _radarPalettes;
    public IRadarPaletteCollection RadarPalettes
    {
        get { return _radarPalettes; }
        set { this.RaiseAndSetIfChanged(ref _radarPalettes, value); }
    }

    Visibility _osmAtrVis;
    public Visibility OsmAttributionVisiblity
    {
        get { return _osmAtrVis; }
        set { this.RaiseAndSetIfChanged(ref _osmAtrVis, value); }
    }
    Visibility _inspectorVis = Visibility.Collapsed;
    public Visibility InspectorVisiblity
    {
        get { return _inspectorVis; }
        set { this.RaiseAndSetIfChanged(ref _inspectorVis, value); }
    }

    bool _isPointerInMap;
    public bool PointerInMap
    {
        get { return _isPointerInMap; }
        set { this.RaiseAndSetIfChanged(ref _isPointerInMap, value); }
    }

    /// <summary>
    /// Base panes report false; a derived class may override to mark itself as the second pane.
    /// </summary>
    public virtual bool IsSecondary => false;

    bool _isDualPaneEnabled = true;
    public bool IsDualPaneEnabled
    {
        get { return _isDualPaneEnabled; }
        set { this.RaiseAndSetIfChanged(ref _isDualPaneEnabled, value); }
    }

    bool _isDualPaneVisible;
    public bool IsDualPaneVisible
    {
        get { return _isDualPaneVisible; }
        set
        {
            // Only turning the second pane on requires the control; turning it off works without
            // one.
            if (value && MyMapControl is null)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                throw new NullReferenceException("MapControl for Tectonic has not been set yet, the Initalize property should not have been set");
            }
            this.RaiseAndSetIfChanged(ref _isDualPaneVisible, value);
        }
    }

    /// <summary>
    /// Defaults to true, so the scrubber follows the coupled pane unless a value was stored.
    /// </summary>
    [TectonicKey("kWeatherAnimationShouldFollowCoupledMapWeatherAnimation")]
    public virtual bool IsDualPaneScrubberSync
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDualPaneScrubberSync), true); }
        set { SetSetting(nameof(IsDualPaneScrubberSync), value); }
    }

    public IMultiPaneCoordinatorService MultiPaneCoordinator { get; set; }

    /// <summary>
    /// Backing for MapToolsMode. The getter reads this field rather than the store; the stored
    /// copies exist to feed the map side.
    /// </summary>
    MapToolsModeEnum _mapToolsMode;

    /// <summary>
    /// With a control present, moves the control, and the control's center observable then writes
    /// the new point back into MapCenter. Without a control, writes the stored latitude and
    /// longitude directly, which the initialization step later pushes to the control.
    /// </summary>
    public void SetMapCenter(IPoint center)
    {
        if (MyMapControl is not null)
        {
            MyMapControl.MapCenterPoint = center;
        }
        else
        {
            MapCenter = center;
        }
    }

    /// <summary>
    /// Built fresh on each read from the stored latitude and longitude, with altitude 0; the
    /// defaults give 39, -95.5. The setter writes latitude and then longitude, two separate store
    /// writes that raise two sets of events.
    /// </summary>
    public virtual IPoint MapCenter
    {
        get
        {
            return new PointProxy(MapCenterLatitude, MapCenterLongitude, 0);
        }
        protected set
        {
            MapCenterLatitude = value.Lat;
            MapCenterLongitude = value.Lon;
        }
    }

    /// <summary>
    /// Explicit interface members forward to the internal latitude and longitude, so scene code can
    /// read and write them through ISceneTectonicSettings.
    /// </summary>
    IPoint ISceneTectonicSettings.MapCenter => MapCenter;
    double ISceneTectonicSettings.MapCenterLatitude
    {
        get
        {
            return MapCenterLatitude;
        }

        set
        {
            MapCenterLatitude = value;
        }
    }
    double ISceneTectonicSettings.MapCenterLongitude
    {
        get
        {
            return MapCenterLongitude;
        }

        set
        {
            MapCenterLongitude = value;
        }
    }

    internal virtual double MapCenterLatitude
    {
        get
        {
            var final = (double)GetSettingWithDefault(nameof(MapCenterLatitude), 39d);
            return final;
        }
        set { SetSetting(nameof(MapCenterLatitude), value, false); }
    }

    internal virtual double MapCenterLongitude
    {
        get
        {
            return (double)GetSettingWithDefault(nameof(MapCenterLongitude), -95.5);
        }
        set { SetSetting(nameof(MapCenterLongitude), value, false); }
    }

    /// <summary>
    /// Stored zoom with a default of 5.5, kept separate from MapZoom, which reads the live control.
    /// </summary>
    public virtual float InternalZoomPersistence
    {
        get
        {
            return (float)GetSettingWithDefault(nameof(InternalZoomPersistence), 5.5f);
        }
        set { SetSetting(nameof(InternalZoomPersistence), value, false); }
    }
    /// <summary>
    /// Not stored: reads the control's zoom, or NaN when there is no control. The setter ignores
    /// NaN, a missing control and an unchanged value. Otherwise it sets the control and raises
    /// change events by hand, since no SetSetting call does it.
    /// </summary>
    public float MapZoom
    {
        get
        {
            var outFloat = float.NaN;
            if (MyMapControl is not null)
            {
                outFloat = MyMapControl.Zoom;
            }
            return outFloat;
        }
        set
        {
            if (MyMapControl is not null && !float.IsNaN(value) && MyMapControl.Zoom != value)
            {
                MyMapControl.Zoom = value;
                RaiseMapZoomChange();
            }
        }
    }

    /// <summary>
    /// Compares both coordinates at three decimals, truncated toward zero, so tiny moves are not
    /// written. For example, stored 37.12345 and new 37.12399 both become 37.123, so nothing is
    /// written. A change in either coordinate writes that coordinate alone, and one PropertyChanged
    /// for this property follows.
    /// </summary>
    public IPoint CurrentLocationPoint
    {
        get { return new PointProxy(CurrentLocationLatitude, CurrentLocationLongitude, 0); }
        set
        {
            bool changed = false;
            if (Math.Round(CurrentLocationLatitude, 3, MidpointRounding.ToZero) != Math.Round(value.Lat, 3, MidpointRounding.ToZero))
            {
                CurrentLocationLatitude = value.Lat;
                changed = true;
            }

            if (Math.Round(CurrentLocationLongitude, 3, MidpointRounding.ToZero) != Math.Round(value.Lon, 3, MidpointRounding.ToZero))
            {
                CurrentLocationLongitude = value.Lon;
                changed = true;
            }

            if (changed)
            {
                this.RaisePropertyChanged();
            }
        }
    }

    /// <summary>
    /// Truncated toward zero at five decimals before storing, so -96.1234567 becomes -96.12345; the
    /// default is -96. Each read and write is logged at Trace level.
    /// </summary>
    [TectonicKey("kLocationLongitudeKey")]
    public double CurrentLocationLongitude
    {
        get
        {
            var stuff = (double)GetSettingWithDefault(nameof(CurrentLocationLongitude), -96d); 
            Log($"====>  {nameof(CurrentLocationLongitude)}={stuff}  <=====", LogLevel.Trace);
            return stuff;
        }
        set
        {
            var rounded = Math.Round(value, 5, MidpointRounding.ToZero);
            Log($"====>  {nameof(CurrentLocationLongitude)}={rounded}  <=====", LogLevel.Trace);
            SetSetting(nameof(CurrentLocationLongitude), rounded, false);
        }
    }
    /// <summary>
    /// Uses the same five-decimal truncation as longitude; the default is 37.
    /// </summary>
    [TectonicKey("kLocationLatitudeKey")]
    public double CurrentLocationLatitude
    {
        get
        {
            var stuff = (double)GetSettingWithDefault(nameof(CurrentLocationLatitude), 37d); 
            Log($"====> get {nameof(CurrentLocationLatitude)}={stuff}  <=====", LogLevel.Trace);
            return stuff;
        }
        set
        {
            var rounded = Math.Round(value, 5, MidpointRounding.ToZero);
            Log($"====> set {nameof(CurrentLocationLatitude)}={rounded}  <=====", LogLevel.Trace);
            SetSetting(nameof(CurrentLocationLatitude), rounded, false);
        }
    }

    /// <summary>
    /// Writes latitude and then longitude without the three-decimal filter of CurrentLocationPoint.
    /// Events are raised under the two coordinate keys only, not for CurrentLocationPoint.
    /// </summary>
    public void SetCurrentLocation(IPoint currentLoc)
    {
        CurrentLocationLatitude = currentLoc.Lat;
        CurrentLocationLongitude = currentLoc.Lon;
    }

    /// <summary>
    /// Reads without a fallback. SetSetting uses it to capture the old value, and the nullable
    /// properties use it to tell a key that was never stored from a stored value.
    /// </summary>
    protected virtual bool TryGetSetting(string key, out object value)
    {
        value = null;
        if (_settingsPersistance is not null)
        {
            return _settingsPersistance.TryGetSetting(key, out value);
        }
        else
        {
            return _volatilePropertySet.TryGetValue(key, out value);
        }
    }

    /// <summary>
    /// Returns the stored object, or fallback when the key is absent. Callers cast the result, so
    /// the stored type must match the cast: a value stored as int and read back with a bool cast
    /// throws InvalidCastException in the caller. Only the in-memory path catches errors here,
    /// logging them and returning fallback.
    /// </summary>
    protected virtual object GetSettingWithDefault(string key, object fallback)
    {
        object result;
        if (_settingsPersistance is not null)
        {
            result = _settingsPersistance.GetSettingWithDefault(key, fallback);
        }
        else
        {
           
            try
            {
                var hasTECSetting = _volatilePropertySet.ContainsKey(key);
                return hasTECSetting && _volatilePropertySet.TryGetValue(key, out var ret)
                    ? ret
                    : fallback;
            }
            catch (Exception ex)
            {
                _logger?.Log(LogLevel.Critical, "calling SettingsBase.GetSettingWithDefault( " + key + " , object fallback ) and getting an error");
                _logger?.LogError(ex, ex.Message);
                return fallback;
            }
        }
        return result;
    }

    /// <summary>
    /// Write order: capture the old value, raise PropertyChanging, store, send the map-side event
    /// with old and new values, then raise PropertyChanged. Every call does all of this even when
    /// the value is unchanged. Setters that must avoid repeats compare first, as
    /// IsDisplayingWeatherOutlooks and IsDisplayingWarnings do.
    /// </summary>
    protected virtual void SetSetting(string key, object value, bool forceRefresh = false)
    {
        object oldValue;
        TryGetSetting(key, out oldValue);

        this.RaisePropertyChanging(key);
        if (_settingsPersistance is not null)
        {
            _settingsPersistance.SetSetting(key, value);
        }
        else
        {
            _volatilePropertySet[key] = value;
        }
        RaiseToTectonic(key, value, oldValue);
        this.RaisePropertyChanged(key);
    }
    /// <summary>
    /// Stores a value with no PropertyChanging, PropertyChanged or map event. Getters use it when
    /// they correct or seed a stored value, so that reading a property does not notify subscribers
    /// in the middle of the read.
    /// </summary>
    private void SetSettingWithNoRefresh(string key, object value)
    {
        if (_settingsPersistance is not null)
        {
            _settingsPersistance.SetSetting(key, value);
        }
        else
        {
            _volatilePropertySet[key] = value;
        }
    }
    /// <summary>
    /// Both logging wrappers swallow any exception from the logger, so a failing logger cannot
    /// break a setting read or write.
    /// </summary>
    protected virtual void Log(string message, LogLevel logLevel = LogLevel.Debug)
    {
        try
        {
            _logger?.Log(logLevel, message);
        }
        catch
        {
        }
    }
    protected virtual void Log(Exception ex)
    {
        try
        {
            _logger?.LogError(ex, ex.Message);
        }
        catch
        {
        }
    }
    
    /// <summary>
    /// Always false; there is no store behind it.
    /// </summary>
    [TectonicKey("kShouldFilterGrayTilesKey")]
    public bool ShouldFilterGreyscaleTiles => false;

    /// <summary>
    /// When the no-Japan _d URL does not contain the cache host name, resets all four HD radar URL
    /// settings to their defaults; otherwise nothing is written. Each assignment goes through
    /// SetSetting and raises its own events.
    /// </summary>
    public void OverrideHdRadarUrl(bool isExperimentalSelected)
    {
        if (!HdRadarTilesNoJapanUrl_d.Contains("hdradcache."))
        {          
            var base_d = "https://hdradcache.example/v2/ref_d_syn/^j";
            var base_d_japan = "https://hdradcache.example/v2/ref_d_syn_all/^j";

            var base_h = "https://hdradcache.example/v2/ref_h_syn/^j";
            var base_h_japan = "https://hdradcache.example/v2/ref_h_syn_all/^j";

            HdRadarTilesNoJapanUrl_d = base_d;
            HdRadarTilesJapanUrl_d = base_d_japan;

            HdRadarTilesNoJapanUrl_h = base_h;
            HdRadarTilesJapanUrl_h = base_h_japan;
        }
    }

    [TectonicKey("kNoJapanMorphRadarPluvialBaseUrlKey ")]
    public string HdRadarTilesNoJapanUrl_d
    {
        get { return (string)GetSettingWithDefault(nameof(HdRadarTilesNoJapanUrl_d), "https://hdradcache.example/v2/ref_d_syn/^j"); }
        set { SetSetting(nameof(HdRadarTilesNoJapanUrl_d), value); }
    }
    
    [TectonicKey("kJapanMorphRadarPluvialBaseUrlKey ")]
    public string HdRadarTilesJapanUrl_d
    {
        get { return (string)GetSettingWithDefault(nameof(HdRadarTilesJapanUrl_d), "https://hdradcache.example/v2/ref_d_syn_all/^j"); }
        set { SetSetting(nameof(HdRadarTilesJapanUrl_d), value); }
    }

    [TectonicKey("kNoJapanRadarPluvialBaseUrl ")]
    public string HdRadarTilesNoJapanUrl_h
    {
        get { return (string)GetSettingWithDefault(nameof(HdRadarTilesNoJapanUrl_h), "https://hdradcache.example/v2/ref_h_syn/^j"); }
        set { SetSetting(nameof(HdRadarTilesNoJapanUrl_h), value); }
    }

    [TectonicKey("kJapanRadarPluvialBaseUrl ")]
    public string HdRadarTilesJapanUrl_h
    {
        get { return (string)GetSettingWithDefault(nameof(HdRadarTilesJapanUrl_h), "https://hdradcache.example/v2/ref_h_syn_all/^j"); }
        set { SetSetting(nameof(HdRadarTilesJapanUrl_h), value); }
    }

    [TectonicKey("kIowaRadarUrl2Key")]
    public string ClassicRadarTilesUrl
    {
        get { return (string)GetSettingWithDefault(nameof(ClassicRadarTilesUrl), "https://sdradcache.example/c/tile.py/1.0.0/ridge::USCOMP-N0Q-^j"); }
        set { SetSetting(nameof(ClassicRadarTilesUrl), value); }
    }

    /// <summary>
    /// Locales that MapLocaleFiltering accepts exactly; any other value is mapped to one of these
    /// by its language part.
    /// </summary>
    readonly string[] tectonicMapLocaleLanguages = new[] { "cs-CZ", "da-DK", "nl-NL", "nl-BE", "en-US", "en-AU", "en-CA", "en-IN", "en-GB", "fi-FI", "fr-FR", "fr-BE", "fr-CA", "fr-CH", "de-DE", "it-IT", "ja-JP", "ko-KR", "nb-NO", "pl-PL", "pt-BR", "pt-PT", "ru-RU", "es-MX", "es-ES", "es-US", "sv-SE" };
    [TectonicKey("kLocaleKey")]
    private string MapLocale
    {
        get { return (string)GetSettingWithDefault(nameof(MapLocale), "en-US"); }
        set { SetSetting(nameof(MapLocale), value); }
    }

    /// <summary>
    /// A null value stores en-US, and an exact match is stored as given. Otherwise the first entry
    /// with the same language, in list order, is used: fr-LU becomes fr-FR and de becomes de-DE. A
    /// language with no entry, such as xx-YY, falls back to en-US. Matching is case-sensitive, so
    /// en-us is treated as language en and becomes en-US.
    /// </summary>
    public string MapLocaleFiltering
    {
        get
        {
            return MapLocale;
        }
        set
        {
            if (value == null)
            {
                MapLocale = "en-US";
            }
            else if (tectonicMapLocaleLanguages.Contains(value))
            {
                MapLocale = value;
            }
            else
            {
                var language = value.Split('-')[0];
                var match = tectonicMapLocaleLanguages.FirstOrDefault(lv => lv.Split('-')[0] == language);
                MapLocale = match ?? "en-US";
            }
        }
    }

    [TectonicKey("kHurricanesUseModePreferenceKey")]
    public bool IsHurricaneConeChoiceAvailable
    {
        get { return (bool)GetSettingWithDefault(nameof(IsHurricaneConeChoiceAvailable), false); }
        set { SetSetting(nameof(IsHurricaneConeChoiceAvailable), value); }
    }

    /// <summary>
    /// Enum-typed settings store the int value and unbox it back to the enum on read, so the store
    /// only ever holds ints for them.
    /// </summary>
    [TectonicKey("kHurricanesModeKey")]
    public HurricaneConeChoiceType HurricaneConeChoice
    {
        get { return (HurricaneConeChoiceType)GetSettingWithDefault(nameof(HurricaneConeChoice), default(HurricaneConeChoiceType)); }
        set { SetSetting(nameof(HurricaneConeChoice), (int)value); }
    }

    [TectonicKey("kStreamology2StatusKey")]
    public bool IsDiplayingStreamology2
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDiplayingStreamology2), false); }
        set { SetSetting(nameof(IsDiplayingStreamology2), value); }
    }
    [TectonicKey("kStreamology2AccessCodeKey")]
    public string Streamology2AccessCode
    {
        get { return (string)GetSettingWithDefault(nameof(Streamology2AccessCode), "STREAMOLOGY_ACCESS_CODE_PLACEHOLDER"); }
        set { SetSetting(nameof(Streamology2AccessCode), value); }
    }
    [TectonicKey("kAreasOfInterestStatusKey")]
    public bool IsDiplayingAreasOfInterest
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDiplayingAreasOfInterest), false); }
        set { SetSetting(nameof(IsDiplayingAreasOfInterest), value); }
    }
    [TectonicKey("kStormCentersStatusKey")]
    public bool IsDisplayingStormCenters
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingStormCenters), false); }
        set { SetSetting(nameof(IsDisplayingStormCenters), value); }
    }

    [TectonicKey("kHurricanesStatusKey")]
    public bool IsDisplayingHurricanes
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingHurricanes), false); }
        set 
        { 
            SetSetting(nameof(IsDisplayingHurricanes), value);
            IsDiplayingAreasOfInterest = value; // make AreasOfInterest visibility to be the same as for Hurricanes
        }
    }

    [TectonicKey("kHurricanesLiteStatusKey")]
    public bool AreHurricaneFeaturesMinimal
    {
        get { return (bool)GetSettingWithDefault(nameof(AreHurricaneFeaturesMinimal), true); }
        set { SetSetting(nameof(AreHurricaneFeaturesMinimal), value); }
    }

    [TectonicKey("kHurricanesOpacityKey")]
    public double HurricaneOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(HurricaneOpacity), 0.75); }
        set { SetSetting(nameof(HurricaneOpacity), value); }
    }

    [TectonicKey("kAreasOfInterestOpacityKey")]
    public double AreaOfInterestOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(AreaOfInterestOpacity), 0.2); }
        set { SetSetting(nameof(AreaOfInterestOpacity), value); }
    }

    [TectonicKey("kHurricanesTypeKey")]
    public HurricaneDisplayType HurricaneDisplayType
    {
        get { return (HurricaneDisplayType)GetSettingWithDefault(nameof(HurricaneDisplayType), default(HurricaneDisplayType)); }
        set { SetSetting(nameof(HurricaneDisplayType), (int)value); }
    }

    [TectonicKey("kHurricaneActiveIDKey")]
    public string SelectedHistoricalHurricaneId
    {
        get { return (string)GetSettingWithDefault(nameof(SelectedHistoricalHurricaneId), string.Empty); }
        set { SetSetting(nameof(SelectedHistoricalHurricaneId), value); }
    }

    [TectonicKey("kHurricaneHistoricNameKey")]
    public string HistoricalHurricaneName
    {
        get { return (string)GetSettingWithDefault(nameof(HistoricalHurricaneName), string.Empty); }
        set { SetSetting(nameof(HistoricalHurricaneName), value); }
    }

    /// <summary>
    /// Kept only in this field and never in the store, so the text is lost with the instance. The
    /// setter sends a map event only when the text changes and raises no PropertyChanged. The key
    /// must be in the name mapper, because the event is built from its entry before the comparison.
    /// </summary>
    protected string _historicalHurricaneDiscussion = string.Empty;
    [TectonicKey("kHurricaneHistoricDiscussionKey")]
    public string HistoricalHurricaneDiscussion
    {
        get { return _historicalHurricaneDiscussion; }
        set
        {
            var key = nameof(HistoricalHurricaneDiscussion);
            var tecEvent = new TectonicPropertyChangedEventArgs(key, _nameMapper[key].Type, _historicalHurricaneDiscussion, value, _nameMapper[key]);
            var shouldFire = _historicalHurricaneDiscussion != value;
            _historicalHurricaneDiscussion = value;
            if (shouldFire)
            {
                _techPropChangedSubject.OnNext(tecEvent);
            }
        }
    }

    [TectonicKey("kHurricanesHistoricalModuleVersionKey")]
    public int HurricanesHistoricalModuleVersion
    {
        get { return (int)GetSettingWithDefault(nameof(HurricanesHistoricalModuleVersion), 2); }
        set { SetSetting(nameof(HurricanesHistoricalModuleVersion), value); }
    }

    [TectonicKey("kHurricanesTectonicModuleVersionKey")]
    public int HurricanesTectonicModuleVersion
    {
        get { return (int)GetSettingWithDefault(nameof(HurricanesTectonicModuleVersion), 4); }
        set { SetSetting(nameof(HurricanesTectonicModuleVersion), value); }
    }

    [TectonicKey("kHurricanesTrackEnabled")]
    public bool HurricanesTrackEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(HurricanesTrackEnabled), true); }
        set { SetSetting(nameof(HurricanesTrackEnabled), value); }
    }

    [TectonicKey("kHurricanesConeEnabled")]
    public bool HurricanesConeEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(HurricanesConeEnabled), true); }
        set { SetSetting(nameof(HurricanesConeEnabled), value); }
    }

    [TectonicKey("kHurricanesStormCenterEnabled")]
    public bool HurricanesStormCenterEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(HurricanesStormCenterEnabled), true); }
        set { SetSetting(nameof(HurricanesStormCenterEnabled), value); }
    }

    [TectonicKey("kHurricanesPastTrackEnabled")]
    public bool HurricanesPastTrackEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(HurricanesPastTrackEnabled), true); }
        set { SetSetting(nameof(HurricanesPastTrackEnabled), value); }
    }

    [TectonicKey("kHurricanesAreasOfInterestEnabled")]
    public bool HurricanesAreasOfInterestEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(HurricanesAreasOfInterestEnabled), true); }
        set { SetSetting(nameof(HurricanesAreasOfInterestEnabled), value); }
    }

    [TectonicKey("kHurricanesWindspeedForecastEnabled")]
    public bool HurricanesWindspeedForecastEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(HurricanesWindspeedForecastEnabled), false); }
        set { SetSetting(nameof(HurricanesWindspeedForecastEnabled), value); }
    }

    [TectonicKey("kHurricanesTimeOfArrivalEnabled")]
    public bool HurricanesTimeOfArrivalEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(HurricanesTimeOfArrivalEnabled), false); }
        set { SetSetting(nameof(HurricanesTimeOfArrivalEnabled), value); }
    }

    [TectonicKey("kHurricanesSpaghettiPlotsEnabled")]
    public bool HurricanesSpaghettiPlotsEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(HurricanesSpaghettiPlotsEnabled), false); }
        set { SetSetting(nameof(HurricanesSpaghettiPlotsEnabled), value); }
    }

    [TectonicKey("kMapShouldUseGrayVectorTiles6Key")]
    public bool UseGrayVectorTiles
    {
        get { return (bool)GetSettingWithDefault(nameof(UseGrayVectorTiles), true); }
        set { SetSetting(nameof(UseGrayVectorTiles), value); }
    }

    [TectonicKey("kMapShouldUseRoadsVectorTiles6Key")]
    public bool UseRoadVectorTiles
    {
        get { return (bool)GetSettingWithDefault(nameof(UseRoadVectorTiles), true); }
        set { SetSetting(nameof(UseRoadVectorTiles), value); }
    }

    [TectonicKey("kWildfiresStatusKey")]
    public bool IsDisplayingWildfires
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingWildfires), true); }
        set { SetSetting(nameof(IsDisplayingWildfires), value); }
    }

    /// <summary>
    /// Recomputes both derived wildfire layers; the subscription on IsDisplayingWildfires calls it.
    /// </summary>
    public void TryUpdateIsDisplayingHotspotsAndIsDisplayingSmoke()
    {
        TryUpdateIsDisplayingHotspots();
        TryUpdateIsDisplayingSmoke();
    }

    /// <summary>
    /// Maps onto WildfiresMode, where 1 means only large fires and 0 means all. WildfiresMode
    /// defaults to 1, so this reads true until changed. The explicit PropertyChanged is needed
    /// because SetSetting announces only WildfiresMode.
    /// </summary>
    public bool IsDisplayingOnlyLargeWildfires
    {
        get { return WildfiresMode == 1; }
        set
        {
            WildfiresMode = value ? 1 : 0;
            this.RaisePropertyChanged();
        }
    }

    [TectonicKey("kWildfiresMode")]
    public int WildfiresMode
    {
        get { return (int)GetSettingWithDefault(nameof(WildfiresMode), 1); }
        set { SetSetting(nameof(WildfiresMode), value); }
    }
    [TectonicKey("kWildfiresUrlFmtKey")]
    public string WildfiresUrl
    {
        get { return (string)GetSettingWithDefault(nameof(WildfiresUrl), "https://wildfires.example/v5/wildfires/current/^1"); }
        set { SetSetting(nameof(WildfiresUrl), value); }
    }
    [TectonicKey("kWildfiresUrlVersionKey")]
    public int WildFireUrlVersion
    {
        get { return (int)GetSettingWithDefault(nameof(WildFireUrlVersion), 5); }
        set { SetSetting(nameof(WildFireUrlVersion), value); }
    }

    [TectonicKey("kHotspotFeatureFlagKey")]
    public bool IsHotspotFeatureEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsHotspotFeatureEnabled), true); }
        set { SetSetting(nameof(IsHotspotFeatureEnabled), value); }
    }

    [TectonicKey("kSmokeFeatureFlagKey")]
    public bool IsSmokeFeatureEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsSmokeFeatureEnabled), true); }
        set { SetSetting(nameof(IsSmokeFeatureEnabled), value); }
    }

    /// <summary>
    /// Holds the user's choice for hotspots. IsDisplayingHotspots, the value the map receives,
    /// becomes this choice AND IsDisplayingWildfires through the subscriptions in SetUpObservables.
    /// For example, choice true with wildfires off gives false, and turning wildfires on then gives
    /// true.
    /// </summary>
    public bool IsDisplayingHotspotsIndirect
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingHotspotsIndirect), false); }
        set { SetSetting(nameof(IsDisplayingHotspotsIndirect), value); }
    }

    private void TryUpdateIsDisplayingHotspots()
    {
        IsDisplayingHotspots = IsDisplayingHotspotsIndirect && IsDisplayingWildfires;
    }

    [TectonicKey("kHotspotStatusKey")]
    public bool IsDisplayingHotspots
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingHotspots), false); }
        set { SetSetting(nameof(IsDisplayingHotspots), value); }
    }

    /// <summary>
    /// Holds the user's choice for smoke, combined with IsDisplayingWildfires in the same way as
    /// hotspots to produce IsDisplayingSmoke.
    /// </summary>
    public bool IsDisplayingSmokeIndirect
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSmokeIndirect), false); }
        set { SetSetting(nameof(IsDisplayingSmokeIndirect), value); }
    }

    private void TryUpdateIsDisplayingSmoke()
    {
        IsDisplayingSmoke = IsDisplayingSmokeIndirect && IsDisplayingWildfires;
    }

    [TectonicKey("kSmokeStatusKey")]
    public bool IsDisplayingSmoke
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSmoke), false); }
        set { SetSetting(nameof(IsDisplayingSmoke), value); }
    }

    /// <summary>
    /// True when either lightning effect is on. Turning it off clears both. Turning it on when one
    /// effect is already on changes nothing, which keeps the user's earlier pick. In Velocity
    /// animation both getters return false, so this reads false there whatever is stored.
    /// </summary>
    public bool IsLightningFxVisible
    {
        get { return IsLightningFlashesEnabled || IsLightningMarkersEnabled; }
        set
        {
            if (value)
            {
                // Turn on lightning flashes only if BOTH was off
                if (!IsLightningMarkersEnabled && !IsLightningFlashesEnabled)
                {
                    IsLightningMarkersEnabled = false;
                    IsLightningFlashesEnabled = true;
                }
            }
            else
            {
                IsLightningFlashesEnabled = false;
                IsLightningMarkersEnabled = false;
            }
        }
    }
    [TectonicKey("kLightningEffectStatusKey")]
    public bool IsLightningFlashesEnabled
    {
        get
        {
            if (AnimationType == AnimationType.Velocity)
                return false;  // Velocity mode override
            return (bool)GetSettingWithDefault(nameof(IsLightningFlashesEnabled), true);
        }
        set
        {
            // Change events for IsLightningFxVisible wrap the write because that derived property
            // has no store of its own and nothing else would announce it.
            this.RaisePropertyChanging("IsLightningFxVisible");
            SetSetting(nameof(IsLightningFlashesEnabled), value);
            this.RaisePropertyChanged("IsLightningFxVisible");
        }
    }
    [TectonicKey("kLightningMarkersStatusKey")]
    public bool IsLightningMarkersEnabled
    {
        get
        {
            if (AnimationType == AnimationType.Velocity)
                return false;  // Velocity mode override
            return (bool)GetSettingWithDefault(nameof(IsLightningMarkersEnabled), false);
        }
        set
        {
            this.RaisePropertyChanging("IsLightningFxVisible");
            SetSetting(nameof(IsLightningMarkersEnabled), value);
            this.RaisePropertyChanged("IsLightningFxVisible");
        }
    }

    [TectonicKey("kFutureRadarStatus2Key")]
    public bool IsFutureRadarEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsFutureRadarEnabled), false); }
        set { SetSetting(nameof(IsFutureRadarEnabled), value); }
    }

    [TectonicKey("kWeatherAnimationClassificationEnabledKey")]
    public bool IsPrecipitationClassificationEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsPrecipitationClassificationEnabled), true); }
        set { SetSetting(nameof(IsPrecipitationClassificationEnabled), value); }
    }

    [TectonicKey("kRoverTrackStatusKey")]
    public bool IsMarsRoverTrackVisible
    {
        get { return (bool)GetSettingWithDefault(nameof(IsMarsRoverTrackVisible), false); }
        set { SetSetting(nameof(IsMarsRoverTrackVisible), value); }
    }

    [TectonicKey("kWeatherPhotosStatus")]
    public bool IsPhotoShareOverlayEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsPhotoShareOverlayEnabled), false); }
        set { SetSetting(nameof(IsPhotoShareOverlayEnabled), value); }
    }

    [TectonicKey("kWeatherPhotosUserUrl")]
    public string PhotoShareMyMarkersWithTokenURL
    {
        get { return (string)GetSettingWithDefault(nameof(PhotoShareMyMarkersWithTokenURL), string.Empty); }
        set { SetSetting(nameof(PhotoShareMyMarkersWithTokenURL), value); }
    }

    [TectonicKey("kPhotosUrl")]
    public string PhotosBaseUrl
    {
        get { return (string)GetSettingWithDefault(nameof(PhotosBaseUrl), UrlManager.PhotoShareThumbnailsBaseUrlForTectonic); }
        set { SetSetting(nameof(PhotosBaseUrl), value); }
    }

    [TectonicKey("kMarsLandingSitesStatusKey")]
    public bool IsMarsLandingSitesVisible
    {
        get { return (bool)GetSettingWithDefault(nameof(IsMarsLandingSitesVisible), false); }
        set { SetSetting(nameof(IsMarsLandingSitesVisible), value); }
    }

    [TectonicKey("kMarsLandingSitesChanged")]
    public string MarsLandingSitesChanged
    {
        get { return (string)GetSettingWithDefault(nameof(MarsLandingSitesChanged), ""); }
        set { SetSetting(nameof(MarsLandingSitesChanged), value); }
    }

    [TectonicKey("kMarsPhotosUrlKey")]
    [Obsolete]
    public string MarsPhotosUrlKey
    {
        get { return (string)GetSettingWithDefault(nameof(MarsPhotosUrlKey), "https://photos.example/v1/MarsPhotos/Rovers/Curiosity"); }
        set { SetSetting(nameof(MarsPhotosUrlKey), value); }
    }

    public string MarsPhotosApiUrl
    {
        get { return (string)GetSettingWithDefault(nameof(MarsPhotosApiUrl), "https://marsphotos.example/v1/photos/"); }
        set { SetSetting(nameof(MarsPhotosApiUrl), value); }
    }

    [TectonicKey("kMapTileMarsBaseKey")]
    public string MapTileMarsBase
    {
        get { return (string)GetSettingWithDefault(nameof(MapTileMarsBase), "http://lanvitixmarsassets-cdn.example/redtiles/^p.png"); }
        set { SetSetting(nameof(MapTileMarsBase), value); }
    }

    [TectonicKey("kSpecialWeatherStatementsFeatureFlagKey")]
    public bool IsSpecialWeatherStatementsFeatureEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsSpecialWeatherStatementsFeatureEnabled), true); }
        set { SetSetting(nameof(IsSpecialWeatherStatementsFeatureEnabled), value); }
    }

    [TectonicKey("kLiveStreamUrlKey")]
    public string StormChaserMapFeedUrl
    {
        get { return (string)GetSettingWithDefault(nameof(StormChaserMapFeedUrl), UrlManager.StormChaserVideoUrl); }
        set { SetSetting(nameof(StormChaserMapFeedUrl), value); }
    }

    [TectonicKey("kLiveStreamStatusKey")]
    public bool IsVideoStormChasersEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsVideoStormChasersEnabled), false); }
        set { SetSetting(nameof(IsVideoStormChasersEnabled), value); }
    }

    [TectonicKey("kHurricanesLabelWithLocalTimezoneKey")]
    public bool IsHurricanesLabelWithLocalTimezoneEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsHurricanesLabelWithLocalTimezoneEnabled), false); }
        set { SetSetting(nameof(IsHurricanesLabelWithLocalTimezoneEnabled), value); }
    }

    [TectonicKey("kFillWatchesStatusKey")]
    public bool IsDisplayingWatchesWithFill
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingWatchesWithFill), true); }
        set { SetSetting(nameof(IsDisplayingWatchesWithFill), value); }
    }

    /// <summary>
    /// Values above 1 are read as percentages and divided by 100, so a stored 35 reads as 0.35;
    /// values from 0 to 1 pass through unchanged. The setter stores whatever it is given.
    /// </summary>
    [TectonicKey("kWatchesAlphaKey")]
    public double WatchOpacity
    {
        get
        {
            var result = (double)GetSettingWithDefault(nameof(WatchOpacity), 0.2);
            if (result > 1)
            {
                result = result / 100;
            }

            return result;
        }
        set { SetSetting(nameof(WatchOpacity), value); }
    }

    /// <summary>
    /// Returns early when the value is unchanged. Otherwise it stores both the warnings key and the
    /// watches key through SetSetting, bypassing the IsDisplayingWatches setter, which throws.
    /// Watches therefore follow warnings.
    /// </summary>
    [TectonicKey("kWarningsStatusKey")]
    public bool IsDisplayingWarnings
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingWarnings), true); }
        set
        {
            if (IsDisplayingWarnings == value)
            {
                return;
            }
            SetSetting(nameof(IsDisplayingWarnings), value);
            SetSetting(nameof(IsDisplayingWatches), value, false);
        }
    }

    /// <summary>
    /// Read-only in practice, since assigning it throws; its stored value is written by
    /// IsDisplayingWarnings.
    /// </summary>
    [TectonicKey("kWatchesStatusKey")]
    public bool IsDisplayingWatches
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingWatches), true); }
        set
        {
            throw new Exception("IsDisplayingWatches has been deprecated, this value is now tied to IsDisplayingWarnings");
        }
    }

    [TectonicKey("kWarningsAlphaKey")]
    public double WarningOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(WarningOpacity), 0.35); }
        set { SetSetting(nameof(WarningOpacity), value); }
    }

    /// <summary>
    /// Stored as one comma-separated string. MapAlertEnabledPhenomsList splits and joins it on
    /// commas, so tags must not contain commas.
    /// </summary>
    [TectonicKey("kWarningsEnabledTags4Key")]
    public string MapAlertEnabledPhenoms
    {
        get
        {
            var final = (string)GetSettingWithDefault(nameof(MapAlertEnabledPhenoms), kDefaultMapAlerts);
            return final;
        }
        set
        {
            char separator = ',';
            var final = string.Join(separator, value);
            SetSetting(nameof(MapAlertEnabledPhenoms), final);
        }
    }
    /// <summary>
    /// Returns a new list on each read, so adding to that list does not change the setting; assign
    /// a whole list to store it. A stored empty string reads as a list holding one empty entry.
    /// </summary>
    public List<string> MapAlertEnabledPhenomsList
    {
        get
        {
            var parts = MapAlertEnabledPhenoms.Split(',');
            return parts.ToList();
        }
        set
        {
            MapAlertEnabledPhenoms = String.Join(',', value);
        }
    }

    /// <summary>
    /// A null value is logged and stored as the empty string.
    /// </summary>
    [TectonicKey("kSatelliteTleUrlKey")]
    public string SatelliteToTrack
    {
        get { return (string)GetSettingWithDefault(nameof(SatelliteToTrack), ""); }
        set
        {
            Log($"satellite to track was set to {value ?? "null value"}");
            SetSetting(nameof(SatelliteToTrack), value ?? "");
        }
    }
    [TectonicKey("kSatelliteStatusKey")]
    public bool IsShowingSatellite
    {
        get { return (bool)GetSettingWithDefault(nameof(IsShowingSatellite), false); }
        set { SetSetting(nameof(IsShowingSatellite), value); }
    }

    [TectonicKey("kMapFollowSatelliteLocation")]
    public bool IsSatelliteTrackCenterMapEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsSatelliteTrackCenterMapEnabled), false); }
        set { SetSetting(nameof(IsSatelliteTrackCenterMapEnabled), value); }
    }
    [TectonicKey("kWeatherAnimationGeocolorSatelliteAnimationSpeedKey")]
    public double SatelliteImageryAnimationSpeed
    {
        get { return (double)GetSettingWithDefault(nameof(SatelliteImageryAnimationSpeed), -.1); }
        set { SetSetting(nameof(SatelliteImageryAnimationSpeed), value); }
    }

    /// <summary>
    /// Derived from FutureOrbitLengthDays: true for any positive day count. Setting true stores 1
    /// day even if a longer span such as 3 was stored, and false stores 0.
    /// </summary>
    public bool IsSatelliteTrackFuturePathEnabled
    {
        get { return FutureOrbitLengthDays > 0; }
        set
        {
            FutureOrbitLengthDays = value ? 1 : 0;
        }
    }
    [TectonicKey("kSatelliteFarFuturePredictionDays")]
    public double FutureOrbitLengthDays
    {
        get { return (double)GetSettingWithDefault(nameof(FutureOrbitLengthDays), 0d); }
        set { SetSetting(nameof(FutureOrbitLengthDays), value); }
    }

    public string UserSatelliteListJson
    {
        get { return (string)GetSettingWithDefault(nameof(UserSatelliteListJson), ""); }
        set { SetSetting(nameof(UserSatelliteListJson), value); }
    }

    /// <summary>
    /// Reads false whenever SatellitePhotoId is blank, whatever is stored. The setter stores the
    /// value regardless, so it takes effect once an id is set.
    /// </summary>
    [TectonicKey("kTileOverlayPrototype2StatusKey ")]
    public bool IsSatellitePhotoOverlayEnabled
    {
        get
        {
            if (string.IsNullOrWhiteSpace(SatellitePhotoId))
            {
                return false;
            }
            var result = (bool)GetSettingWithDefault(nameof(IsSatellitePhotoOverlayEnabled), false);

            Log($"kTileOverlayPrototype2StatusKey  value Requested, sent back {result}", LogLevel.Information);
            return result;
        }
        set
        {
            Log($"kTileOverlayPrototype2StatusKey  value set to {value}", LogLevel.Information);
            SetSetting(nameof(IsSatellitePhotoOverlayEnabled), value);
        }
    }

    [TectonicKey("kTileOverlayPrototype2BaseUrlKey")]
    public string SatellitePhotoId
    {
        get
        {

            var result = (string)GetSettingWithDefault(nameof(SatellitePhotoId), "");

            Log($"kTileOverlayPrototype2BaseUrlKey value Requested, sent back {result}", LogLevel.Information);
            return result;
        }
        set
        {
            Log($"kTileOverlayPrototype2BaseUrlKey value set to {value}", LogLevel.Information);
            SetSetting(nameof(SatellitePhotoId), value);
        }

    }

    [TectonicKey("kEarthquakesStatusKey")]
    public bool IsDisplayingEarthquakes
    {
        get
        {
            bool defaultEarthquakesValue = true;
            return (bool)GetSettingWithDefault(nameof(IsDisplayingEarthquakes), defaultEarthquakesValue);

        }
        set
        {
            SetSetting(nameof(IsDisplayingEarthquakes), value);
            IsFaultsAndPlatesFeatureAvailable = value; // make FaultsAndPlates visibility to be the same as for Earthquakes
        }
    }

    [TectonicKey("kEarthquakesSeverityKey")]
    public int EarthquakeSeverity
    {
        get { return (int)GetSettingWithDefault(nameof(EarthquakeSeverity), 0); }
        set { SetSetting(nameof(EarthquakeSeverity), value); }
    }

    [TectonicKey("kEarthquakesRecencyKey")]
    public int EarthquakeRecency
    {
        get { return (int)GetSettingWithDefault(nameof(EarthquakeRecency), 1); }
        set { SetSetting(nameof(EarthquakeRecency), value); }
    }
    [TectonicKey("kFaultsPlatesFeatureFlagKey")]
    public bool IsFaultsAndPlatesFeatureAvailable
    {
        get { return (bool)GetSettingWithDefault(nameof(IsFaultsAndPlatesFeatureAvailable), true); }
        set
        {
            SetSetting(nameof(IsFaultsAndPlatesFeatureAvailable), value);
        }
    }

    [TectonicKey("kFaultsPlatesStatusKey")]
    public bool IsDisplayingFaultsAndPlates
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingFaultsAndPlates), false); }
        set { SetSetting(nameof(IsDisplayingFaultsAndPlates), value); }
    }

    /// <summary>
    /// Stores the receipt time as UTC text in the universal sortable "u" pattern (yyyy-MM-dd
    /// HH:mm:ssZ), through a write-only private property.
    /// </summary>
    public void SetLastNotificationReceiptTime(DateTimeOffset receiptTime)
    {
        kWarningsLastPushNotificationReceiptTime = receiptTime.ToUniversalTime().ToString("u");
    }
    [TectonicKey("kWarningsLastPushNotificationReceiptTime")]
    private string kWarningsLastPushNotificationReceiptTime
    {
        set { SetSetting(nameof(kWarningsLastPushNotificationReceiptTime), value); }
    }

    /// <summary>
    /// Filled from the control's road-state observable once initialized, and kept only in this
    /// field.
    /// </summary>
    string _lastRouteCastWxStatus = string.Empty;
    public string LastRouteCastWxStatus
    {
        get { return _lastRouteCastWxStatus; }
        set { this.RaiseAndSetIfChanged(ref _lastRouteCastWxStatus, value); }
    }

    /// <summary>
    /// Maps onto kRouteWx2Mode: mode 0 reads true and any other mode reads false. Setting true
    /// stores 0 and false stores 1. The mode is written, and PropertyChanged raised, only when it
    /// actually changes.
    /// </summary>
    public bool IsConusWeatherRadiusRestricted
    {
        get { return kRouteWx2Mode == 0; }
        set
        {
            var newVal = value switch { true => 0, false => 1 };
            if (newVal != kRouteWx2Mode)
            {
                kRouteWx2Mode = newVal;
                this.RaisePropertyChanged();
            }
        }
    }

    /// <summary>
    /// Derived from kRouteWx2DataSourceVersion: below 2 is Default, and 2 or more is WetPatch. The
    /// version defaults to 2, so this reads WetPatch until changed. The setter stores 2 for
    /// WetPatch, and 0 for Default and any other value.
    /// </summary>
    public ConusWeatherProductType ConusWeatherProduct
    {
        get
        {
            var iap1or2 = kRouteWx2DataSourceVersion;
            return iap1or2 switch
            {
                < 2 => ConusWeatherProductType.Default,
                _ => ConusWeatherProductType.WetPatch
            };
        }
        set
        {
            if (value == ConusWeatherProductType.Default)
            {
                kRouteWx2DataSourceVersion = 0;
            }
            else if (value == ConusWeatherProductType.WetPatch)
            {
                kRouteWx2DataSourceVersion = 2;
            }
            else
            {
                kRouteWx2DataSourceVersion = 0;
            }
        }
    }
    [TectonicKey("kRouteWx2Status")]
    public bool IsConusWeatherVisible
    {
        get { return (bool)GetSettingWithDefault(nameof(IsConusWeatherVisible), false); }
        set { SetSetting(nameof(IsConusWeatherVisible), value); }
    }
    [TectonicKey("kRouteWx2FeatureFlag")]
    public bool IsConusWeatherFeatureEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsConusWeatherFeatureEnabled), true); }
        set { SetSetting(nameof(IsConusWeatherFeatureEnabled), value); }
    }

    [TectonicKey("kRouteWx2Mode")]
    public int kRouteWx2Mode
    {
        get { return (int)GetSettingWithDefault(nameof(kRouteWx2Mode), 0); }
        set { SetSetting(nameof(kRouteWx2Mode), value); }
    }
    [TectonicKey("kRouteWx2DataSourceVersion")]
    public int kRouteWx2DataSourceVersion
    {
        get { return (int)GetSettingWithDefault(nameof(kRouteWx2DataSourceVersion), 2); }
        set { SetSetting(nameof(kRouteWx2DataSourceVersion), value); }
    }

    [TectonicKey("kDynamicMarkersUrl")]
    public string CustomDataUrl
    {
        get { return (string)GetSettingWithDefault(nameof(CustomDataUrl), string.Empty); }
        set { SetSetting(nameof(CustomDataUrl), value); }
    }

    [TectonicKey("kDynamicMarkersOpacity")]
    public double CustomDataOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(CustomDataOpacity), 0.5); }
        set { SetSetting(nameof(CustomDataOpacity), value); }
    }

    [TectonicKey("kDynamicMarkersStatus")]
    public bool CustomDataEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(CustomDataEnabled), false); }
        set { SetSetting(nameof(CustomDataEnabled), value); }
    }

    [TectonicKey("kLocalRouteStatus")]
    public bool IsCustomGeoJsonVisible
    {
        get
        {
            var defaultObject = false;
            if (string.IsNullOrWhiteSpace(CustomGeoJsonContent))
            {
                SetSettingWithNoRefresh(nameof(IsCustomGeoJsonVisible), false);
            }
            else
            {
                defaultObject = (bool)GetSettingWithDefault(nameof(IsCustomGeoJsonVisible), false);
            }
            return defaultObject;
        }
        // Writes only when the value differs from the current reading. A request to show is turned
        // into false when CustomGeoJsonContent is blank.
        set
        {
            if (value != IsCustomGeoJsonVisible)
            {
                if (value && string.IsNullOrWhiteSpace(CustomGeoJsonContent))
                {
                    value = false;
                }
                SetSetting(nameof(IsCustomGeoJsonVisible), value);
            }
        }
    }

    [TectonicKey("kLocalRouteGeoJsonContent")]
    [PersistSetting(UseLocalFolder = true)]
    public string CustomGeoJsonContent
    {
        // Missing or blank text reads as the empty FeatureCollection, never as blank.
        get
        {
            var result = (string)GetSettingWithDefault(nameof(CustomGeoJsonContent), kFeatureCollectionEmpty);
            if (string.IsNullOrWhiteSpace(result))
            {
                result = kFeatureCollectionEmpty;
            }
            return result;
        }
        set { SetSetting(nameof(CustomGeoJsonContent), value); }
    }

    public string OverlayListJson
    {
        get { return (string)GetSettingWithDefault(nameof(OverlayListJson), string.Empty); }
        set { SetSetting(nameof(OverlayListJson), value); }
    }

    public string OverlayDataSource
    {
        get { return (string)GetSettingWithDefault(nameof(OverlayDataSource), string.Empty); }
        set { SetSetting(nameof(OverlayDataSource), value); }
    }

    [TectonicKey("kLocalGeoJsonStatusKey")]
    [PersistIgnore]
    public bool LocalGeoJsonStatus
    {
        get { return (bool)GetSettingWithDefault(nameof(LocalGeoJsonStatus), false); }
        set { SetSetting(nameof(LocalGeoJsonStatus), value); }
    }

    [TectonicKey("kLocalGeoJsonAlphaKey")]
    [PersistIgnore]
    public float LocalGeoJsonAlpha
    {
        get { return (float)GetSettingWithDefault(nameof(LocalGeoJsonAlpha), 1f); }
        set { SetSetting(nameof(LocalGeoJsonAlpha), value); }
    }

    [TectonicKey("kLocalGeoJsonContentsKey")]
    [PersistIgnore]
    public string LocalGeoJsonContents
    {
        // Like the four numbered variants below, a missing or blank value reads as the empty
        // FeatureCollection.
        get
        {
            var result = (string)GetSettingWithDefault(nameof(LocalGeoJsonContents), kFeatureCollectionEmpty);

            if (string.IsNullOrWhiteSpace(result))
            {
                result = kFeatureCollectionEmpty;
            }
            return result;
        }
        set { SetSetting(nameof(LocalGeoJsonContents), value); }
    }

    [TectonicKey("kLocalGeoJsonContents2Key")]
    [PersistIgnore]
    public string LocalGeoJsonContents2
    {
        get
        {
            var result = (string)GetSettingWithDefault(nameof(LocalGeoJsonContents2), kFeatureCollectionEmpty);

            if (string.IsNullOrWhiteSpace(result))
            {
                result = kFeatureCollectionEmpty;
            }
            return result;
        }
        set { SetSetting(nameof(LocalGeoJsonContents2), value); }
    }

    [TectonicKey("kLocalGeoJsonContents3Key")]
    [PersistIgnore]
    public string LocalGeoJsonContents3
    {
        get
        {
            var result = (string)GetSettingWithDefault(nameof(LocalGeoJsonContents3), kFeatureCollectionEmpty);

            if (string.IsNullOrWhiteSpace(result))
            {
                result = kFeatureCollectionEmpty;
            }
            return result;
        }
        set { SetSetting(nameof(LocalGeoJsonContents3), value); }
    }

    [TectonicKey("kLocalGeoJsonContents4Key")]
    [PersistIgnore]
    public string LocalGeoJsonContents4
    {
        get
        {
            var result = (string)GetSettingWithDefault(nameof(LocalGeoJsonContents4), kFeatureCollectionEmpty);

            if (string.IsNullOrWhiteSpace(result))
            {
                result = kFeatureCollectionEmpty;
            }
            return result;
        }
        set { SetSetting(nameof(LocalGeoJsonContents4), value); }
    }

    [TectonicKey("kLocalGeoJsonContents5Key")]
    [PersistIgnore]
    public string LocalGeoJsonContents5
    {
        get
        {
            var result = (string)GetSettingWithDefault(nameof(LocalGeoJsonContents5), kFeatureCollectionEmpty);

            if (string.IsNullOrWhiteSpace(result))
            {
                result = kFeatureCollectionEmpty;
            }
            return result;
        }
        set { SetSetting(nameof(LocalGeoJsonContents5), value); }
    }

    [TectonicKey("kRouteWxStatus")]
    public bool IsRouteWxVisible
    {
        get { return (bool)GetSettingWithDefault(nameof(IsRouteWxVisible), false); }
        set { SetSetting(nameof(IsRouteWxVisible), value); }
    }

    [TectonicKey("kRouteWxRouteData")]
    [PersistSetting(UseLocalFolder = true)]
    public string BricesRouteData
    {
        get
        {
            var routeCastData = (string)GetSettingWithDefault(nameof(BricesRouteData), string.Empty);
            return routeCastData;
        }
        // Hides the route layer while the data is replaced and then restores its earlier state.
        // When the layer was visible, subscribers see it go off and back on around the new data.
        // When it was hidden, false is written again.
        set
        {
            var wasRouteWxVisible = IsRouteWxVisible;
            if (wasRouteWxVisible)
            {
                IsRouteWxVisible = false;
            }
            SetSetting(nameof(BricesRouteData), value);
            IsRouteWxVisible = wasRouteWxVisible;
        }
    }

    /// <summary>
    /// A missing value reads as the current UTC time, which is new on each read. The setter also
    /// stores a UTC copy formatted yyyyMMdd.HHmm in kRouteWxDepartureTimeUtc for the map side; for
    /// example, 14:05 UTC gives text ending in .1405.
    /// </summary>
    internal DateTimeOffset RouteWxDepartureTime
    {
        get
        {
            var rwd = (DateTimeOffset)GetSettingWithDefault(nameof(RouteWxDepartureTime), DateTimeOffset.UtcNow);
            return rwd;
        }
        set
        {
            SetSetting(nameof(RouteWxDepartureTime), value);
            kRouteWxDepartureTimeUtc = value.UtcDateTime.ToString("yyyyMMdd.HHmm");
        }
    }
    [TectonicKey("kRouteWxDepartureTimeUtc")]
    internal string kRouteWxDepartureTimeUtc
    {
        get
        {
            var rwdutc = (string)GetSettingWithDefault(nameof(kRouteWxDepartureTimeUtc), string.Empty);
            return rwdutc;
        }
        set { SetSetting(nameof(kRouteWxDepartureTimeUtc), value); }
    }

    [TectonicKey("kTectonicExperimentalFeaturesEnabledKey")]
    public bool IsTectonicExperimentalFeaturesEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsTectonicExperimentalFeaturesEnabled), false); }
        set { SetSetting(nameof(IsTectonicExperimentalFeaturesEnabled), value); }
    }

    /// <summary>
    /// The value comes from MapToolsMode through MapToolsModeMapping; MapToolsMode is the property
    /// to set.
    /// </summary>
    [TectonicKey("kInputMode")]
    public int MapToolsInputMode
    {
        get
        {
            return MapToolsModeMapping.InputMode(MapToolsMode);
        }
        set
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }
    }

    [TectonicKey("kPerStationVerticalSliceEnabled")]
    public bool IsPerStationVerticalSliceEnabled
    {
        get
        {
            return MapToolsModeMapping.IsVerticalSliceEnabled(MapToolsMode);
        }
        set
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }
    }

    public MapToolsModeEnum MapToolsMode
    {
        get { return _mapToolsMode; }
        // Captures the derived vertical-slice flag before changing the field, because that getter
        // reads the field. The mode is stored under its own key and under MapToolsInputMode's key,
        // so the map side receives the input mode as well.
        set
        {
            var wasVerticalSliceEnabled = IsPerStationVerticalSliceEnabled;

            _mapToolsMode = value;

            SetSetting(nameof(MapToolsMode), (int)value);
            SetSetting(nameof(MapToolsInputMode), (int)value);

            var isNowVerticalSliceEnabled = IsPerStationVerticalSliceEnabled;
            if (isNowVerticalSliceEnabled != wasVerticalSliceEnabled)
            {
                // raise this when the inferred values change
                // this lets the tectonic settings know that the ui is interested but that IsPerStationVerticalSliceEnabled is not going to be a persisted setting
                RaiseToTectonic(nameof(IsPerStationVerticalSliceEnabled), isNowVerticalSliceEnabled, wasVerticalSliceEnabled);
                this.RaisePropertyChanged(nameof(IsPerStationVerticalSliceEnabled));
            }
        }
    }


    /// <summary>
    /// True from the start timestamp until 12 hours after the end timestamp, both in Unix seconds.
    /// False when the URL is blank or either timestamp is 0 or less. For example, with the end at
    /// E, E+11h reads true and E+13h reads false.
    /// </summary>
    public bool IsEclipseLayerVisible
    {
        get
        {
            if (string.IsNullOrWhiteSpace(EclipseUrl) || EclipseStartingTimestamp <= 0 || EclipseEndingTimestamp <= 0)
            {
                return false;
            }

            var now = DateTimeOffset.UtcNow;
            var start = DateTimeOffset.FromUnixTimeSeconds(EclipseStartingTimestamp);
            if (now < start)
            {
                return false;
            }

            var end = DateTimeOffset.FromUnixTimeSeconds(EclipseEndingTimestamp);
            var twelveHoursAfterEnd = end.AddHours(12);
            return now < twelveHoursAfterEnd;
        }
    }
    [TectonicKey("kEclipseUrlKey")]
    public string EclipseUrl
    {
        get { return (string)GetSettingWithDefault(nameof(EclipseUrl), ""); }
        set { SetSetting(nameof(EclipseUrl), value); }
    }
    [TectonicKey("kEclipseShadowUrlKey")]
    public string EclipseShadowUrl
    {
        get { return (string)GetSettingWithDefault(nameof(EclipseShadowUrl), ""); }
        set { SetSetting(nameof(EclipseShadowUrl), value); }
    }
    [TectonicKey("kEclipseEndingTimestampKey")]
    public int EclipseEndingTimestamp
    {
        get { return (int)GetSettingWithDefault(nameof(EclipseEndingTimestamp), 0); }
        set { SetSetting(nameof(EclipseEndingTimestamp), value); }
    }
    [TectonicKey("kEclipseStartingTimestampKey")]
    public int EclipseStartingTimestamp
    {
        get { return (int)GetSettingWithDefault(nameof(EclipseStartingTimestamp), 0); }
        set { SetSetting(nameof(EclipseStartingTimestamp), value); }
    }
    [TectonicKey("kEclipseDebugKey")]
    public bool IsEclipseBetaOn
    {
        get { return (bool)GetSettingWithDefault(nameof(IsEclipseBetaOn), false); }
        set { SetSetting(nameof(IsEclipseBetaOn), value); }
    }
    [TectonicKey("kEclipseStatusKey")]
    public bool IsDisplayingEclipse
    {
        // The first read after an eclipse starts turns the layer on once: DoEclipseOneTimeOn
        // returns true, true is stored quietly and used as the default. The result is also ANDed
        // with IsEclipseLayerVisible, so it reads false outside the window even if stored true.
        get
        {
            var defaultVal = false;
            if (DoEclipseOneTimeOn())
            {
                defaultVal = true;
                SetSettingWithNoRefresh(nameof(IsDisplayingEclipse), true);
            }
            return (bool)GetSettingWithDefault(nameof(IsDisplayingEclipse), defaultVal) && IsEclipseLayerVisible;
        }
        set
        {
            SetSetting(nameof(IsDisplayingEclipse), value);
        }
    }

    /// <summary>
    /// Returns true at most once per distinct start timestamp. On a mismatch between the stored
    /// marker and the current start, inside the visible window, it stores the start as the new
    /// marker. A later eclipse with a new start triggers again. The marker write goes through
    /// SetSetting, so it raises events even though it is called from a getter.
    /// </summary>
    private bool DoEclipseOneTimeOn()
    {
        var curStrt = EclipseStartingTimestamp;
        if (curStrt <= 0 || !IsEclipseLayerVisible)
        {
            return false;
        }

        var now = DateTimeOffset.UtcNow;
        var strt = DateTimeOffset.FromUnixTimeSeconds(curStrt);

        if (now < strt)
        {
            return false;
        }

        var eclAutoOnMarker = (int)GetSettingWithDefault(EclipseAutoOnMarkerKey, 0);
        if (eclAutoOnMarker == curStrt)
        {
            return false;
        }

        SetSetting(EclipseAutoOnMarkerKey, curStrt);
        return true;
    }

    [TectonicKey("kAvalancheStatus")]
    public bool IsAvalancheLayerEnabled
    {
        get
        {
            var defVal = false;
            return (bool)GetSettingWithDefault(nameof(IsAvalancheLayerEnabled), defVal);
        }
        set { SetSetting(nameof(IsAvalancheLayerEnabled), value); }
    }

    /// <summary>
    /// Fixed list of tags with no store and no setter.
    /// </summary>
    [TectonicKey("kAvalancheEnabledTags")]
    public string AvalancheDisplayLevel
    {
        get { return "avalanche.1,avalanche.2,avalanche.3,avalanche.4,avalanche.5,avalanche.-1"; }
    }

    [TectonicKey("kAvalancheAlpha")]
    public double AvalancheOpacity
    {
        get
        {
            var defVal = 0.35;
            return (double)GetSettingWithDefault(nameof(AvalancheOpacity), defVal);
        }
        set { SetSetting(nameof(AvalancheOpacity), value); }
    }

    [TectonicKey("kHailStatus")]
    public bool IsDisplayingHail
    {
        get
        {
            return (bool)GetSettingWithDefault(nameof(IsDisplayingHail), false);
        }
        set { SetSetting(nameof(IsDisplayingHail), value); }
    }

    [TectonicKey("kHailAlpha", IgnoreNull = true)]
    public float? HailOpacity
    {
        // Nullable: null when nothing is stored or the stored value is not IConvertible, otherwise
        // converted to float. The setter ignores null, so once set the value cannot be cleared
        // through it. IgnoreNull on the key makes HasPref report false while this reads null.
        get
        {
            if (TryGetSetting("HailOpacity", out var fetched))
            {
                if (fetched is IConvertible conv)
                {
                    return Convert.ToSingle(conv);
                }
            }
            return null;
        }
        set
        {
            if (value.HasValue)
            {
                SetSetting(nameof(HailOpacity), value.Value);
            }
        }
    }

    public string HailAutoActivatedUtc
    {
        get
        {
            var defVal = "";
            return (string)GetSettingWithDefault(nameof(HailAutoActivatedUtc), defVal);
        }
        set { SetSetting(nameof(HailAutoActivatedUtc), value); }
    }

    /// <summary>
    /// Read-only and nullable; it is null when nothing is stored. SetHeading writes it and ignores
    /// null.
    /// </summary>
    public double? Heading
    {
        get
        {
            if (TryGetSetting("Heading", out var fetched))
            {
                if (fetched is IConvertible conv)
                {
                    return Convert.ToDouble(conv);
                }
            }
            return null;
        }
    }

    public void SetHeading(double? value)
    {
        if (value.HasValue)
        {
            SetSetting(nameof(Heading), value.Value);
        }
    }

    [TectonicKey("kAreasOfInterestModuleVersion")]
    public int AreasOfInterestModuleVersion
    {
        get
        {
            var defaultInt = 2;
            return (int)GetSettingWithDefault(nameof(AreasOfInterestModuleVersion), defaultInt);
        }
        set { SetSetting(nameof(AreasOfInterestModuleVersion), value); }
    }

    [TectonicKey("kWeatherAnimationPerStationSpeedKey")]
    public double PerStationAnimationSpeed
    {
        get { return (double)GetSettingWithDefault(nameof(PerStationAnimationSpeed), -.1); }
        set { SetSetting(nameof(PerStationAnimationSpeed), value); }
    }
    [TectonicKey("kWeatherAnimationPerStationOpacityKey")]
    public double PerStationOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(PerStationOpacity), 0.65); }
        set { SetSetting(nameof(PerStationOpacity), value); }
    }
    [TectonicKey("kWeatherAnimationPerStationFrameIntervalKey")]
    public int PerStationFrameInterval
    {
        get { return (int)GetSettingWithDefault(nameof(PerStationFrameInterval), 5); }
        set { SetSetting(nameof(PerStationFrameInterval), value); }
    }
    [TectonicKey("kWeatherAnimationPerStationMaxFrameCountKey")]
    public int PerStationMaxFrameCount
    {
        get { return (int)GetSettingWithDefault(nameof(PerStationMaxFrameCount), -1); }
        set { SetSetting(nameof(PerStationMaxFrameCount), value); }
    }
    [TectonicKey("kWeatherAnimationPerStationLoopLengthKey")]
    public int PerStationLoopLength
    {
        get { return (int)GetSettingWithDefault(nameof(PerStationLoopLength), 120); }
        set { SetSetting(nameof(PerStationLoopLength), value); }
    }
    /// <summary>
    /// Setting it throws; SelectedStation's setter and SetPerStationId store it. A change
    /// re-evaluates IsPerStationSelected through the subscription in SetUpObservables.
    /// </summary>
    [TectonicKey("kWeatherAnimationPerStationStationIdKey")]
    public string PerStationId
    {
        get { return (string)GetSettingWithDefault(nameof(PerStationId), ""); }
        set { throw new NotSupportedException("PerStationId can not be set directly, it is set by the SelectedStation property"); }
    }

    /// <summary>
    /// Parses PerStationProduct case-insensitively into the enum, and unparseable text gives
    /// ref_ps, so reads are never null despite the nullable type. Setting null stores "ref_ps". The
    /// extra PropertyChanged is needed because SetSetting announces only PerStationProduct.
    /// </summary>
    public virtual PerStationProductType? SelectedStationProduct
    {
        get
        {
            var match = Enum.TryParse<PerStationProductType>(PerStationProduct, ignoreCase: true, out var parsed);
            return match ? parsed : PerStationProductType.ref_ps;
        }
        set
        {
            if (value.HasValue)
            {
                var str = value.Value.ToString();
                PerStationProduct = str;
            }
            else
            {
                PerStationProduct = "ref_ps";
            }
            this.RaisePropertyChanged();
        }
    }

    [TectonicKey("kWeatherAnimationPerStationProductKey")]
    public virtual string PerStationProduct
    {
        get { return (string)GetSettingWithDefault(nameof(PerStationProduct), "ref_ps"); }
        set { SetSetting(nameof(PerStationProduct), value); }
    }

    [TectonicKey("kWeatherAnimationPerStationElevationKey")]
    public virtual int PerStationElevation
    {
        get { return (int)GetSettingWithDefault(nameof(PerStationElevation), 1); }
        set { SetSetting(nameof(PerStationElevation), value); }
    }

    [TectonicKey("kWeatherAnimationMesoscaleSectorFrameIntervalKey")]
    public int MesoAnimationFrameInterval
    {
        get { return (int)GetSettingWithDefault(nameof(MesoAnimationFrameInterval), 2); }
        set { SetSetting(nameof(MesoAnimationFrameInterval), value); }
    }
    [TectonicKey("kWeatherAnimationMesoscaleSectorLoopLengthKey")]
    public int MesoAnimationLoopLength
    {
        get { return (int)GetSettingWithDefault(nameof(MesoAnimationLoopLength), 48); }
        set { SetSetting(nameof(MesoAnimationLoopLength), value); }
    }
    [TectonicKey("kWeatherAnimationMesoscaleSectorOpacityKey")]
    public float MesoAnimationOpacity
    {
        get { return (float)GetSettingWithDefault(nameof(MesoAnimationOpacity), 1f); }
        set { SetSetting(nameof(MesoAnimationOpacity), value); }
    }
    [TectonicKey("kWeatherAnimationMesoscaleSectorSpeedKey")]
    public double MesoAnimationSpeed
    {
        get { return (double)GetSettingWithDefault(nameof(MesoAnimationSpeed), -.1); }
        set { SetSetting(nameof(MesoAnimationSpeed), value); }
    }
    [TectonicKey("kWeatherAnimationMesoscaleSectorProductKey")]
    public string MesoAnimationProduct
    {
        get { return (string)GetSettingWithDefault(nameof(MesoAnimationProduct), "rgb"); }
        set { SetSetting(nameof(MesoAnimationProduct), value); }
    }

    [TectonicKey("kWeatherAnimationSdRadarSpeedKey")]
    public double ClassicRadarAnimationSpeed
    {
        get { return (double)GetSettingWithDefault(nameof(ClassicRadarAnimationSpeed), -.1); }
        set { SetSetting(nameof(ClassicRadarAnimationSpeed), value); }
    }
    [TectonicKey("kWeatherAnimationSdRadarOpacityKey")]
    public double ClassicRadarOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(ClassicRadarOpacity), 0.7); }
        set { SetSetting(nameof(ClassicRadarOpacity), value); }
    }
    [TectonicKey("kWeatherAnimationSdRadarFrameIntervalKey")]
    public int ClassicRadarFrameInterval
    {
        get { return (int)GetSettingWithDefault(nameof(ClassicRadarFrameInterval), 10); }
        set { SetSetting(nameof(ClassicRadarFrameInterval), value); }
    }
    [TectonicKey("kWeatherAnimationSdRadarLoopLengthKey")]
    public int ClassicRadarLoopLength
    {
        get { return (int)GetSettingWithDefault(nameof(ClassicRadarLoopLength), 120); }
        set { SetSetting(nameof(ClassicRadarLoopLength), value); }
    }

    /// <summary>
    /// Morphing and HD radar speed mirror each other. Setting one stores it, then sets the other
    /// only if it differs. That second setter stores its value and finds the first already equal,
    /// so the chain stops after two writes. For example, Morphing = 0.2 with HD at -0.1: Morphing
    /// is stored, HD is set to 0.2, and HD's check sees Morphing at 0.2 and stops.
    /// </summary>
    [TectonicKey("kWeatherAnimationMorphRadarSpeedKey")]
    public double MorphingAnimationSpeed
    {
        get
        {
            return (double)GetSettingWithDefault(nameof(MorphingAnimationSpeed), -.1);
        }
        set
        {
            SetSetting(nameof(MorphingAnimationSpeed), value);
            if (HDRadarAnimationSpeed != value)
            {
                HDRadarAnimationSpeed = value;
            }
        }
    }
    /// <summary>
    /// Mirrored with HDRadarOpacity in the same way as the speed pair.
    /// </summary>
    [TectonicKey("kWeatherAnimationMorphRadarOpacityKey")]
    public double MorphingOpacity
    {
        get
        {
            var morphOpacity = (double)GetSettingWithDefault(nameof(MorphingOpacity), 0.65);
            return morphOpacity;
        }
        set
        {
            SetSetting(nameof(MorphingOpacity), value);
            if (HDRadarOpacity != value)
            {
                HDRadarOpacity = value;
            }
        }
    }
    /// <summary>
    /// Mirrored with HDRadarLoopLength in the same way as the speed pair.
    /// </summary>
    [TectonicKey("kWeatherAnimationMorphRadarLoopLengthKey")]
    public int MorphingLoopLength
    {
        get { return (int)GetSettingWithDefault(nameof(MorphingLoopLength), 120); }
        set
        {
            SetSetting(nameof(MorphingLoopLength), value);
            if (HDRadarLoopLength != value)
            {
                HDRadarLoopLength = value;
            }
        }
    }

    /// <summary>
    /// Other half of the speed mirror with MorphingAnimationSpeed.
    /// </summary>
    [TectonicKey("kWeatherAnimationHdRadarSpeedKey")]
    public double HDRadarAnimationSpeed
    {
        get { return (double)GetSettingWithDefault(nameof(HDRadarAnimationSpeed), -.1); }
        set
        {
            SetSetting(nameof(HDRadarAnimationSpeed), value);
            if (MorphingAnimationSpeed != value)
            {
                MorphingAnimationSpeed = value;
            }
        }
    }

    [TectonicKey("kWeatherAnimationHdRadarOpacityKey")]
    public double HDRadarOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(HDRadarOpacity), 0.7); }
        set
        {
            SetSetting(nameof(HDRadarOpacity), value);
            if (MorphingOpacity != value)
            {
                MorphingOpacity = value;
            }
        }
    }
    [TectonicKey("kWeatherAnimationHdRadarFrameIntervalKey")]
    public int HDRadarFrameInterval
    {
        get { return (int)GetSettingWithDefault(nameof(HDRadarFrameInterval), 5); }
        set { SetSetting(nameof(HDRadarFrameInterval), value); }
    }
    [TectonicKey("kWeatherAnimationHdRadarLoopLengthKey")]
    public int HDRadarLoopLength
    {
        get { return (int)GetSettingWithDefault(nameof(HDRadarLoopLength), 120); }
        set
        {
            SetSetting(nameof(HDRadarLoopLength), value);
            if (MorphingLoopLength != value)
            {
                MorphingLoopLength = value;
            }
        }
    }
    [TectonicKey("kWeatherAnimationSatelliteImageryIrLoopLength")]
    public int SatelliteRadarLoopLength
    {
        get { return (int)GetSettingWithDefault(nameof(SatelliteRadarLoopLength), 600); }
        set { SetSetting(nameof(SatelliteRadarLoopLength), value); }
    }
    [TectonicKey("kWeatherAnimationHrrrForecastLoopLength")]
    public int RadarForecastLoopLength
    {
        get { return (int)GetSettingWithDefault(nameof(RadarForecastLoopLength), 600); }
        set { SetSetting(nameof(RadarForecastLoopLength), value); }
    }

    [TectonicKey("kWeatherAnimationHeatSpeedKey")]
    public double WeatherAnimationHeatSpee
    {
        get { return (double)GetSettingWithDefault(nameof(WeatherAnimationHeatSpee), -.1); }
        set { SetSetting(nameof(WeatherAnimationHeatSpee), value); }
    }


    [TectonicKey("kWeatherAnimationUseGlobalRadarKey")]
    public bool IsGlobalRadarEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsGlobalRadarEnabled), true); }
        set { SetSetting(nameof(IsGlobalRadarEnabled), value); }
    }

    /// <summary>
    /// Frame count is the loop length divided by the frame interval in minutes, truncated to int.
    /// It is then clamped to 0..24, or 0..36 for SatelliteImagery. For example, HdRadar gives 120 /
    /// (300 s / 60) = 24; SatelliteImagery gives 600 / 10 = 60, clamped to 36; Velocity gives 720 /
    /// 60 = 12.
    /// </summary>
    public int GetAnimationFrameCount(AnimationType type)
    {
        var (imageIntervalSeconds, loopLength) = type switch
        {
            AnimationType.Velocity => ((double)TimeSpan.FromHours(1).TotalSeconds, 720),
            AnimationType.HdRadar => ((double)TimeSpan.FromMinutes(5).TotalSeconds, MorphingLoopLength),
            AnimationType.Historical => ((double)TimeSpan.FromMinutes(5).TotalSeconds, HistoricalRadarLoop),
            AnimationType.deprecated_hd_radar => ((double)TimeSpan.FromMinutes(5).TotalSeconds, HDRadarLoopLength),
            AnimationType.HDRadarCoupled => ((double)TimeSpan.FromMinutes(5).TotalSeconds, HDRadarLoopLength),
            AnimationType.HDRadarHistorical => ((double)TimeSpan.FromMinutes(5).TotalSeconds, HDRadarLoopLength),
            AnimationType.RadarForecast => ((double)TimeSpan.FromMinutes(15).TotalSeconds, RadarForecastLoopLength),
            AnimationType.Radar => ((double)TimeSpan.FromMinutes(5).TotalSeconds, HDRadarLoopLength),
            AnimationType.ClassicRadarHistorical => ((double)TimeSpan.FromMinutes(5).TotalSeconds, HDRadarLoopLength),
            AnimationType.ClassicRadarCoupled => ((double)TimeSpan.FromMinutes(5).TotalSeconds, HDRadarLoopLength),
            AnimationType.SatelliteImagery => ((double)TimeSpan.FromMinutes(10).TotalSeconds, SatelliteRadarLoopLength),
            AnimationType.CompositeRadar => ((double)TimeSpan.FromMinutes(HDRadarFrameInterval).TotalSeconds, HDRadarLoopLength),
            AnimationType.MesoscaleSatelliteVisible => ((double)TimeSpan.FromMinutes(MesoAnimationFrameInterval).TotalSeconds, MesoAnimationLoopLength),
            AnimationType.MesoscaleSatelliteInfared => ((double)TimeSpan.FromMinutes(MesoAnimationFrameInterval).TotalSeconds, MesoAnimationLoopLength),
            AnimationType.MesoscaleSatelliteVapor => ((double)TimeSpan.FromMinutes(MesoAnimationFrameInterval).TotalSeconds, MesoAnimationLoopLength),
            AnimationType.MesoscaleSatelliteRgb => ((double)TimeSpan.FromMinutes(MesoAnimationFrameInterval).TotalSeconds, MesoAnimationLoopLength),
            AnimationType.PerStation => ((double)TimeSpan.FromMinutes(PerStationFrameInterval).TotalSeconds, PerStationLoopLength),
            _ => (0, 0)
        };
        var maxFrameCount = type is AnimationType.SatelliteImagery ? 36 : 24;
        // Unlisted types map to (0, 0), which gives -1 here, and the clamp below turns that into
        // 0. A stored frame interval of 0 minutes takes the same path, and a negative loop length
        // also clamps to 0.
        var frameCount = imageIntervalSeconds != 0 ? (int)(loopLength / (imageIntervalSeconds / (TimeSpan.FromMinutes(1).TotalSeconds))) : -1;

        frameCount = Math.Max(0, Math.Min(frameCount, maxFrameCount));

        return frameCount;
    }

    [TectonicKey("kMorphingRadarMorphvectionEnabled2")]
    public bool MorphingRadar
    {
        get
        {
            var morphingOn = (bool)GetSettingWithDefault(nameof(MorphingRadar), true);
            Log($"[***********] MorphingRadar value retrieved {morphingOn}");
            return morphingOn;
        }
        set { SetSetting(nameof(MorphingRadar), value); }
    }

    /// <summary>
    /// Returns false for keys the name mapper does not know, and logs them at Information level.
    /// For keys marked IgnoreNull, reads the mapped property by reflection and reports false while
    /// it is null, as HailOpacity is before any value is stored. Every other known key reports
    /// true.
    /// </summary>
    public virtual bool HasPref(string key)
    {
        var found = _nameMapper.ContainsKey(key);
        if (!found)
        {
            _logger?.Log(LogLevel.Information, "Requested key in TectonicWinUI.TectonicSettings.HasPref() but was told it was a missing key {key}", key);
            return false;
        }
        if (_nameMapper[key].IgnoreNull)
        {
            var actualPropName = GetType().GetProperty(TranslateTectonicPropKey(key));
            var asObject = actualPropName?.GetValue(this);
            return asObject is not null;
        }
        return true;
    }

    /// <summary>
    /// Maps a map-side key to this class's property name through the name mapper.
    /// </summary>
    internal string TranslateTectonicPropKey(string key)
    {
        var prop = _nameMapper.GetPropKey(key);
        return prop;
    }

    /// <summary>
    /// Reads the mapped property by reflection. Any failure is logged as KeyNotFoundException and
    /// returns false, including a missing property, where unboxing null throws.
    /// </summary>
    public bool BoolValueForPref(string key)
    {
        try
        {
            var actualPropName = GetType().GetProperty(TranslateTectonicPropKey(key));
            var getValueResult = (bool)actualPropName?.GetValue(this);
            return getValueResult;
        }
        catch (Exception)
        {
            Log(new KeyNotFoundException(key));
            if (Debugger.IsAttached) Debugger.Break();
            return false;
        }
    }

    /// <summary>
    /// Convert.ToSingle turns any numeric value into a float. A missing property yields null, which
    /// Convert.ToSingle turns into 0 without logging. Other failures are logged and return 0.
    /// </summary>
    public float FloatValueForPref(string key)
    {
        try
        {
            var actualPropName = GetType().GetProperty(TranslateTectonicPropKey(key));
            var getValueResult = Convert.ToSingle(actualPropName?.GetValue(this));
            return getValueResult;
        }
        catch (Exception)
        {
            Log(new KeyNotFoundException(key));
            if (Debugger.IsAttached) Debugger.Break();
            return 0;
        }
    }

    /// <summary>
    /// A missing property returns 0 without logging. A property of another type, such as a double
    /// setting, fails the unboxing cast; that failure is logged and also returns 0.
    /// </summary>
    public int IntValueForPref(string key)
    {
        try
        {
            var mappedKey = TranslateTectonicPropKey(key);
            var actualPropname = GetType().GetProperty(mappedKey);
            if (actualPropname == null)
            {
                return 0;
            }
            var getValueResult = (int)actualPropname.GetValue(this);
            return getValueResult;
        }
        catch (Exception)
        {
            Log(new KeyNotFoundException(key));
            if (Debugger.IsAttached) Debugger.Break();
            return 0;
        }
    }

    /// <summary>
    /// A missing property returns null rather than an empty string; only exceptions give
    /// string.Empty. A non-string value fails the cast and is logged.
    /// </summary>
    public string StringValueForPref(string key)
    {
        try
        {
            var actualPropname = GetType().GetProperty(TranslateTectonicPropKey(key));
            var getValueResult = (string)actualPropname?.GetValue(this);
            return getValueResult;
        }
        catch (Exception)
        {
            Log(new KeyNotFoundException(key));
            if (Debugger.IsAttached) Debugger.Break();
            return string.Empty;
        }
    }

    /// <summary>
    /// Must run before IsTectonicInitialized or IsDualPaneVisible is set to true, because those
    /// setters throw without a control.
    /// </summary>
    public void SetMap(Map mapControl, bool isSecondary)
    {
        MyMapControl = mapControl;
    }

    /// <summary>
    /// Raise change events for properties read live from elsewhere, so bindings re-read them after
    /// the control moves or zooms.
    /// </summary>
    public void RaiseMapCenterChange()
    {
        this.RaisePropertyChanging(nameof(MapCenter));
        this.RaisePropertyChanged(nameof(MapCenter));
    }
    public void RaiseMapZoomChange()
    {
        this.RaisePropertyChanging(nameof(MapZoom));
        this.RaisePropertyChanged(nameof(MapZoom));
    }

    string IdMe => $"tecId: {_paneId}, Is2nd: {IsSecondary}";

    public Guid PaneId => _paneId;

    /// <summary>
    /// First group of the pane GUID, its first 8 hex digits, used as a short label.
    /// </summary>
    public string AaaId => PaneId.ToString().Split('-')[0] ?? "";

    public bool IsWeatherAlertsEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsWeatherAlertsEnabled), true); }
        set { SetSetting(nameof(IsWeatherAlertsEnabled), value); }
    }

    public bool IsLiveTileEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsLiveTileEnabled), true); }
        set { SetSetting(nameof(IsLiveTileEnabled), value); }
    }

    public bool IsAutoHideZoomControlEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsAutoHideZoomControlEnabled), true); }
        set { SetSetting(nameof(IsAutoHideZoomControlEnabled), value); }
    }

    public bool IsOptOut3rdParty
    {
        get { return (bool)GetSettingWithDefault(nameof(IsOptOut3rdParty), true); }
        set { SetSetting(nameof(IsOptOut3rdParty), value); }
    }

    [TectonicKey("kTemperatureWeatherFlowEnableKey")]
    public bool IsTempestWeatherSystemsEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsTempestWeatherSystemsEnabled), false); }
        set { SetSetting(nameof(IsTempestWeatherSystemsEnabled), value); }
    }

    [TectonicKey("kDroughtsStatus")]
    public bool IsDroughtsLayerEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDroughtsLayerEnabled), false); }
        set { SetSetting(nameof(IsDroughtsLayerEnabled), value); }
    }

    [TectonicKey("kMapPlaceLabelsEnabledKey")]
    public bool IsMapPlaceLabelsEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsMapPlaceLabelsEnabled), true); }
        set { SetSetting(nameof(IsMapPlaceLabelsEnabled), value); }
    }

    [TectonicKey("kMapRoadsLabelsEnabled")]
    public bool IsMapRoadsLabelsEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsMapRoadsLabelsEnabled), true); }
        set { SetSetting(nameof(IsMapRoadsLabelsEnabled), value); }
    }

    [TectonicKey("kMapRoadsEnabled")]
    public bool IsMapRoadsEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsMapRoadsEnabled), true); }
        set { SetSetting(nameof(IsMapRoadsEnabled), value); }
    }

    [TectonicKey("kDroughtOpacity")]
    public double DroughtOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(DroughtOpacity), 0.4); }
        set { SetSetting(nameof(DroughtOpacity), value); }
    }

    /// <summary>
    /// Reads false while client settings do not activate the feature, whatever is stored; the
    /// setter stores regardless.
    /// </summary>
    [TectonicKey("kMesoscaleDiscussionsStatusKey")]
    public bool MesoscaleDiscussionsEnabled
    {
        get
        {
            if (!_clientSettings.IsMesoscaleDiscussionsActivated)
            {
                return false;
            }
            return (bool)GetSettingWithDefault(nameof(MesoscaleDiscussionsEnabled), false);
        }
        set
        {
            SetSetting(nameof(MesoscaleDiscussionsEnabled), value);
        }
    }

    [TectonicKey("kMesoscaleDiscussionsOpacityKey")]
    public float MesoscaleDiscussionsOpacity
    {
        get
        {
            return (float)GetSettingWithDefault(nameof(MesoscaleDiscussionsOpacity), 0.25f);
        }
        set
        {
            SetSetting(nameof(MesoscaleDiscussionsOpacity), value);
        }
    }

    [TectonicKey("kMesoscaleDiscussionsUrlKey")]
    public string MesoscaleDiscussionsUrl
    {
        get
        {
            return (string)GetSettingWithDefault(nameof(MesoscaleDiscussionsUrl), UrlManager.MesoscaleDiscussionsUrl);
        }
        set
        {
            SetSetting(nameof(MesoscaleDiscussionsUrl), value);
        }
    }

    /// <summary>
    /// Uses the same client-settings gate as mesoscale discussions, but once the feature is
    /// activated the stored value defaults to true.
    /// </summary>
    [TectonicKey("kMeteorologyNotesStatusKey")]
    public bool MeteorologyNotesEnabled
    {
        get
        {
            return _clientSettings.IsMeteorologyNotesActivated && (bool)GetSettingWithDefault(nameof(MeteorologyNotesEnabled), true);
        }
        set
        {
            SetSetting(nameof(MeteorologyNotesEnabled), value);
        }
    }

    [TectonicKey("kMeteorologyNotesOpacityKey")]
    public float MeteorologyNotesOpacity
    {
        get
        {
            return (float)GetSettingWithDefault(nameof(MeteorologyNotesOpacity), 0.25f);
        }
        set
        {
            SetSetting(nameof(MeteorologyNotesOpacity), value);
        }
    }

    [TectonicKey("kMeteorologyNotesUrlKey")]
    public string MeteorologyNotesUrl
    {
        get
        {
            return (string)GetSettingWithDefault(nameof(MeteorologyNotesUrl), UrlManager.MeteorologyNotesUrl);
        }
        set
        {
            SetSetting(nameof(MeteorologyNotesUrl), value);
        }
    }

    [TectonicKey("kHurricanesLastPushNotificationReceiptTimeKey")]
    public string PushReceiptTimeHurricane
    {
        get
        {
            var defaultVal = "";
            return (string)GetSettingWithDefault(nameof(PushReceiptTimeHurricane), defaultVal);
        }
        set
        {
            SetSetting(nameof(PushReceiptTimeHurricane), value);
        }
    }

    [TectonicKey("kEarthquakesLastPushNotificationReceiptTimeKey")]
    public string PushReceiptTimeEarthquakes
    {
        get
        {
            var defaultVal = "";
            return (string)GetSettingWithDefault(nameof(PushReceiptTimeEarthquakes), defaultVal);
        }
        set
        {
            SetSetting(nameof(PushReceiptTimeEarthquakes), value);
        }
    }

    [TectonicKey("kAqiLastPushNotificationReceiptTimeKey")]
    public string PushReceiptTimeAqi
    {
        get
        {
            var defaultVal = "";
            return (string)GetSettingWithDefault(nameof(PushReceiptTimeAqi), defaultVal);
        }
        set
        {
            SetSetting(nameof(PushReceiptTimeAqi), value);
        }
    }

    [TectonicKey("kWildfiressLastPushNotificationReceiptTimeKey")]
    public string PushReceiptTimeWildfire
    {
        get
        {
            var defaultVal = "";
            return (string)GetSettingWithDefault(nameof(PushReceiptTimeWildfire), defaultVal);
        }
        set
        {
            SetSetting(nameof(PushReceiptTimeWildfire), value);
        }
    }

    [TectonicKey("kHailLastPushNotificationReceiptTimeKey")]
    public string PushReceiptTimeHail
    {
        get
        {
            var defaultVal = "";
            return (string)GetSettingWithDefault(nameof(PushReceiptTimeHail), defaultVal);
        }
        set
        {
            SetSetting(nameof(PushReceiptTimeHail), value);
        }
    }

    [TectonicKey("kWarningsLastPushNotificationReceiptTimeKey")]
    public string PushReceiptTimeWarnings
    {
        get
        {
            var defaultVal = "";
            return (string)GetSettingWithDefault(nameof(PushReceiptTimeWarnings), defaultVal);
        }
        set
        {
            SetSetting(nameof(PushReceiptTimeWarnings), value);
        }
    }

    /// <summary>
    /// Both follow-location setters capture the derived IsMapFollowLocationActive before writing
    /// and report it afterwards if it changed. For example, enabled with suppression off is active;
    /// setting suppressed to true makes it inactive, so the map receives false and PropertyChanged
    /// fires.
    /// </summary>
    public bool IsMapFollowLocationEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsMapFollowLocationEnabled), false); }
        set
        {
            var oldActive = IsMapFollowLocationActive;
            SetSetting(nameof(IsMapFollowLocationEnabled), value);
            RaiseMapFollowLocationActiveChanged(oldActive);
        }
    }

    public bool IsMapFollowLocationSuppressed
    {
        get { return (bool)GetSettingWithDefault(nameof(IsMapFollowLocationSuppressed), false); }
        set
        {
            var oldActive = IsMapFollowLocationActive;
            SetSetting(nameof(IsMapFollowLocationSuppressed), value);
            RaiseMapFollowLocationActiveChanged(oldActive);
        }
    }

    /// <summary>
    /// Derived only and never stored. Its key lets the map receive it through
    /// RaiseMapFollowLocationActiveChanged.
    /// </summary>
    [TectonicKey("kMapFollowLocationKey")]
    public bool IsMapFollowLocationActive => IsMapFollowLocationEnabled && !IsMapFollowLocationSuppressed;

    private void RaiseMapFollowLocationActiveChanged(bool oldActive)
    {
        var isActive = IsMapFollowLocationActive;
        if (isActive != oldActive)
        {
            RaiseToTectonic(nameof(IsMapFollowLocationActive), isActive, oldActive);
            this.RaisePropertyChanged(nameof(IsMapFollowLocationActive));
        }
    }

    [TectonicKey("kMesoscaleDiscussionsLastPushNotificationReceiptTimeKey")]
    public string PushReceiptTimeMesoDiscussion
    {
        get
        {
            var defaultVal = "";
            return (string)GetSettingWithDefault(nameof(PushReceiptTimeMesoDiscussion), defaultVal);
        }
        set
        {
            SetSetting(nameof(PushReceiptTimeMesoDiscussion), value);
        }
    }

    [TectonicKey("kMeteorologyNotesLastPushNotificationReceiptTimeKey")]
    public string PushReceiptTimeMeteorologyNotes
    {
        get
        {
            var defaultVal = "";
            return (string)GetSettingWithDefault(nameof(PushReceiptTimeMeteorologyNotes), defaultVal);
        }
        set
        {
            SetSetting(nameof(PushReceiptTimeMeteorologyNotes), value);
        }
    }

    [TectonicKey("kVectorMapLabelFadeDelayKey")]
    public float LabelFadeDelay
    {
        get { return (float)GetSettingWithDefault(nameof(LabelFadeDelay), 3f); }
        set { SetSetting(nameof(LabelFadeDelay), value); }
    }

    [TectonicKey("kPowerOutagesFeatureFlagKey")]
    public bool PowerOutagesFeature
    {
        get { return (bool)GetSettingWithDefault(nameof(PowerOutagesFeature), true); }
        set { SetSetting(nameof(PowerOutagesFeature), value); }
    }

    [TectonicKey("kPowerOutagesStatusKey")]
    public bool IsDisplayingPowerOutages
    {
        get
        {
            var README = false;
            //Default to off
            return (bool)GetSettingWithDefault(nameof(IsDisplayingPowerOutages), README);
        }
        set { SetSetting(nameof(IsDisplayingPowerOutages), value); }
    }

    [TectonicKey("kAqiForecastContoursAlphaKey")]
    public float AqiOpacityLevel
    {
        get { return (float)GetSettingWithDefault(nameof(AqiOpacityLevel), 1.0f); }
        set { SetSetting(nameof(AqiOpacityLevel), value); }
    }

    [TectonicKey("kAqiForecastContoursStatusKey")]
    public bool IsDisplayingAqi
    {
        get
        {
            //default to off
            return (bool)GetSettingWithDefault(nameof(IsDisplayingAqi), false);
        }
        set { SetSetting(nameof(IsDisplayingAqi), value); }
    }

    [TectonicKey("kAqiForecastContoursUrlKey")]
    public string AqiUrl
    {
        get
        {
            return (string)GetSettingWithDefault(nameof(AqiUrl), "https://aqi.example/v1/aqi/contours/combined");
        }
        set { SetSetting(nameof(AqiUrl), value); }
    }
    [TectonicKey("kScreenDiagonalSizeKey")]
    public float ScreenSize
    {
        get { return (float)GetSettingWithDefault(nameof(ScreenSize), 1.0f); }
        set { SetSetting(nameof(ScreenSize), value); }
    }

    [TectonicKey("kPalettizedWindStatusKey")]
    public bool IsPaletteWindVisible
    {
        get { return (bool)GetSettingWithDefault(nameof(IsPaletteWindVisible), false); }
        set { SetSetting(nameof(IsPaletteWindVisible), value); }
    }

    [TectonicKey("kEarthNetworksLightningStatusKey")]
    public bool UseEarthNetworksLightning
    {
        get { return (bool)GetSettingWithDefault(nameof(UseEarthNetworksLightning), false); }
        set { SetSetting(nameof(UseEarthNetworksLightning), value); }
    }

    [TectonicKey("kPalettizedWindOpacityKey")]
    public float PaletteWindOpacity
    {
        get { return (float)GetSettingWithDefault(nameof(PaletteWindOpacity), 1.0f); }
        set { SetSetting(nameof(PaletteWindOpacity), value); }
    }

    /// <summary>
    /// Writes only when the value changes, so repeated assignments do not re-run the SPC and snow
    /// update subscribed to this property.
    /// </summary>
    public bool IsDisplayingWeatherOutlooks
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingWeatherOutlooks), false); }
        set
        {
            if ((bool)GetSettingWithDefault(nameof(IsDisplayingWeatherOutlooks), false) != value)
            {
                SetSetting(nameof(IsDisplayingWeatherOutlooks), value);
            }

        }
    }

    [Obsolete("This property belongs to an obsolete property. Now the new context is based on 9 properties(ex: IsDisplayingSpcOneDayCategorical). Please look for region: 'SPC Categorical Outlooks'")]
    [TectonicKey("kSpcStatusKey")]
    public bool IsDisplayingSpcLayer
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcLayer), false); }
        set { SetSetting(nameof(IsDisplayingSpcLayer), value); }
    }
    [Obsolete("This property belongs to an obsolete property. Now the new context is based on 9 properties(ex: IsDisplayingSpcOneDayCategorical). Please look for region: 'SPC Categorical Outlooks'")]
    public bool IsDisplayingSpcLayerIndirect
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcLayerIndirect), true); }
        set { SetSetting(nameof(IsDisplayingSpcLayerIndirect), value); }
    }

    [TectonicKey("kSnowStatusKey")]
    public bool IsDisplayingSnowLayer
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSnowLayer), false); }
        set { SetSetting(nameof(IsDisplayingSnowLayer), value); }
    }
    [Obsolete("When the ClientSettings.IsNewSpcOutlookLayerActivated would be ready to go, this property IsDisplayingSnowLayer will be totally obsolete ")]
    public bool IsDisplayingSnowLayerIndirect
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSnowLayerIndirect), true); }
        set { SetSetting(nameof(IsDisplayingSnowLayerIndirect), value); }
    }
    /// <summary>
    /// With outlooks on, copies the user's choices from the Indirect properties; with outlooks off,
    /// clears the layers. The snow layer is touched only while the new SPC outlook layer is not
    /// activated in client settings.
    /// </summary>
    private void TryUpdateIsDisplayingSpcLayerAndIsDisplayingSnowLayer()
    {
        if (IsDisplayingWeatherOutlooks)
        {
            IsDisplayingSpcLayer = IsDisplayingSpcLayerIndirect;
            if (!_clientSettings.IsNewSpcOutlookLayerActivated) IsDisplayingSnowLayer = IsDisplayingSnowLayerIndirect;
        }
        else
        {
            IsDisplayingSpcLayer = false;
            if (!_clientSettings.IsNewSpcOutlookLayerActivated) IsDisplayingSnowLayer = false;
        }
    }

    [TectonicKey("kSpcFillShapesKey")]
    public bool IsSpcFillShapesEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsSpcFillShapesEnabled), true); }
        set { SetSetting(nameof(IsSpcFillShapesEnabled), value); }
    }

    [TectonicKey("kSpcOpacityKey")]
    public double SpcOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(SpcOpacity), 0.15); }
        set { SetSetting(nameof(SpcOpacity), value); }
    }

    [TectonicKey("kSnowOpacityKey")]
    public double SnowOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(SnowOpacity), 0.15); }
        set { SetSetting(nameof(SnowOpacity), value); }
    }

    [TectonicKey("kSurfaceAnalysisStatusKey")]
    public bool IsDisplayingFronts
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingFronts), false); }
        set { SetSetting(nameof(IsDisplayingFronts), value); }
    }

    [TectonicKey("kSurfaceAnalysisOpacityKey")]
    public double FrontsOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(FrontsOpacity), 0.65); }
        set { SetSetting(nameof(FrontsOpacity), value); }
    }

    [TectonicKey("kSpcOneDayCategoricalStatusKey")]
    public bool IsDisplayingSpcOneDayCategorical
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcOneDayCategorical), false); }
        set { SetSetting(nameof(IsDisplayingSpcOneDayCategorical), value); }
    }
    [TectonicKey("kSpcTwoDayCategoricalStatusKey")]
    public bool IsDisplayingSpcTwoDayCategorical
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcTwoDayCategorical), false); }
        set { SetSetting(nameof(IsDisplayingSpcTwoDayCategorical), value); }
    }
    [TectonicKey("kSpcThreeDayCategoricalStatusKey")]
    public bool IsDisplayingSpcThreeDayCategorical
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcThreeDayCategorical), false); }
        set { SetSetting(nameof(IsDisplayingSpcThreeDayCategorical), value); }
    }
    [TectonicKey("kSpcOneDayHailStatusKey")]
    public bool IsDisplayingSpcOneDayHail
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcOneDayHail), false); }
        set { SetSetting(nameof(IsDisplayingSpcOneDayHail), value); }
    }
    [TectonicKey("kSpcTwoDayHailStatusKey")]
    public bool IsDisplayingSpcTwoDayHail
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcTwoDayHail), false); }
        set { SetSetting(nameof(IsDisplayingSpcTwoDayHail), value); }
    }
    [TectonicKey("kSpcOneDayTornadoStatusKey")]
    public bool IsDisplayingSpcOneDayTornado
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcOneDayTornado), false); }
        set { SetSetting(nameof(IsDisplayingSpcOneDayTornado), value); }
    }
    [TectonicKey("kSpcTwoDayTornadoStatusKey")]
    public bool IsDisplayingSpcTwoDayTornado
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcTwoDayTornado), false); }
        set { SetSetting(nameof(IsDisplayingSpcTwoDayTornado), value); }
    }
    [TectonicKey("kSpcOneDayWindStatusKey")]
    public bool IsDisplayingSpcOneDayWind
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcOneDayWind), false); }
        set { SetSetting(nameof(IsDisplayingSpcOneDayWind), value); }
    }
    [TectonicKey("kSpcTwoDayWindStatusKey")]
    public bool IsDisplayingSpcTwoDayWind
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcTwoDayWind), false); }
        set { SetSetting(nameof(IsDisplayingSpcTwoDayWind), value); }
    }
    [TectonicKey("kSpcThreeDayProbabilisticStatusKey")]
    public bool IsDisplayingSpcThreeDayProbabilistic
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcThreeDayProbabilistic), false); }
        set { SetSetting(nameof(IsDisplayingSpcThreeDayProbabilistic), value); }
    }
    [TectonicKey("kSpcFourDayProbabilisticStatusKey")]
    public bool IsDisplayingSpcFourDayProbabilistic
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcFourDayProbabilistic), false); }
        set { SetSetting(nameof(IsDisplayingSpcFourDayProbabilistic), value); }
    }
    [TectonicKey("kSpcFiveDayProbabilisticStatusKey")]
    public bool IsDisplayingSpcFiveDayProbabilistic
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcFiveDayProbabilistic), false); }
        set { SetSetting(nameof(IsDisplayingSpcFiveDayProbabilistic), value); }
    }
    [TectonicKey("kSpcSixDayProbabilisticStatusKey")]
    public bool IsDisplayingSpcSixDayProbabilistic
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcSixDayProbabilistic), false); }
        set { SetSetting(nameof(IsDisplayingSpcSixDayProbabilistic), value); }
    }
    [TectonicKey("kSpcSevenDayProbabilisticStatusKey")]
    public bool IsDisplayingSpcSevenDayProbabilistic
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcSevenDayProbabilistic), false); }
        set { SetSetting(nameof(IsDisplayingSpcSevenDayProbabilistic), value); }
    }
    [TectonicKey("kSpcEightDayProbabilisticStatusKey")]
    public bool IsDisplayingSpcEightDayProbabilistic
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcEightDayProbabilistic), false); }
        set { SetSetting(nameof(IsDisplayingSpcEightDayProbabilistic), value); }
    }

    /// <summary>
    /// Stored as JSON text, and a new object is deserialized on every read. Changing fields on a
    /// returned object is therefore not saved; assign the object back. The default is Categorical
    /// day 1.
    /// </summary>
    public Classes.SPCCatOutlooks.SPCOutlookConfig LastSpcOutlookConfig
    {
        get
        {
            var serilalizedItem = (string)GetSettingWithDefault(nameof(LastSpcOutlookConfig), Newtonsoft.Json.JsonConvert.SerializeObject(new Classes.SPCCatOutlooks.SPCOutlookConfig(Enums.SPCCatOutlooks.SpcType.Categorical, 1)));
            var item = Newtonsoft.Json.JsonConvert.DeserializeObject<Classes.SPCCatOutlooks.SPCOutlookConfig>(serilalizedItem);
            return item;
        }
        set
        {
            var serilalizedItem = Newtonsoft.Json.JsonConvert.SerializeObject(value);
            SetSetting(nameof(LastSpcOutlookConfig), serilalizedItem);
        }
    }

    /// <summary>
    /// Master switch read by CheckSpcOutlookLayers; the day/type flags below are set from it and
    /// LastSpcOutlookConfig.
    /// </summary>
    public bool IsDisplayingSpcOutlookLayer
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSpcOutlookLayer), false); }
        set { SetSetting(nameof(IsDisplayingSpcOutlookLayer), value); }
    }

    /// <summary>
    /// Clears all fifteen outlook flags first. If the master switch is on, it then turns on the
    /// single flag matching the config's type and day. Pairs without a flag, such as Hail day 3 or
    /// Probabilistic day 2, are logged and leave every flag off. A null config also leaves all off.
    /// Each write goes through SetSetting, so it sends events even for flags that were already
    /// false.
    /// </summary>
    public void CheckSpcOutlookLayers()
    {
        if (IsDisplayingSpcOutlookLayer)
        {
            DeactivateAllSpcOullokLayers();

            var config = LastSpcOutlookConfig;
            if (config != null)
            {
                switch (config.Type)
                {
                    case Enums.SPCCatOutlooks.SpcType.Categorical:
                        switch (config.Day)
                        {
                            case 1:
                                IsDisplayingSpcOneDayCategorical = true;
                                break;
                            case 2:
                                IsDisplayingSpcTwoDayCategorical = true;
                                break;
                            case 3:
                                IsDisplayingSpcThreeDayCategorical = true;
                                break;
                            default:
                                LogUnexpectedSpcOutlookConfig(config);
                                break;
                        }
                        break;
                    case Enums.SPCCatOutlooks.SpcType.Hail:
                        switch (config.Day)
                        {
                            case 1:
                                IsDisplayingSpcOneDayHail = true;
                                break;
                            case 2:
                                IsDisplayingSpcTwoDayHail = true;
                                break;
                            default:
                                LogUnexpectedSpcOutlookConfig(config);
                                break;
                        }
                        break;
                    case Enums.SPCCatOutlooks.SpcType.Wind:
                        switch (config.Day)
                        {
                            case 1:
                                IsDisplayingSpcOneDayWind = true;
                                break;
                            case 2:
                                IsDisplayingSpcTwoDayWind = true;
                                break;
                            default:
                                LogUnexpectedSpcOutlookConfig(config);
                                break;
                        }
                        break;
                    case Enums.SPCCatOutlooks.SpcType.Tornado:
                        switch (config.Day)
                        {
                            case 1:
                                IsDisplayingSpcOneDayTornado = true;
                                break;
                            case 2:
                                IsDisplayingSpcTwoDayTornado = true;
                                break;
                            default:
                                LogUnexpectedSpcOutlookConfig(config);
                                break;
                        }
                        break;
                    case Enums.SPCCatOutlooks.SpcType.Probabilistic:
                        switch (config.Day)
                        {
                            case 3:
                                IsDisplayingSpcThreeDayProbabilistic = true;
                                break;
                            case 4:
                                IsDisplayingSpcFourDayProbabilistic = true;
                                break;
                            case 5:
                                IsDisplayingSpcFiveDayProbabilistic = true;
                                break;
                            case 6:
                                IsDisplayingSpcSixDayProbabilistic = true;
                                break;
                            case 7:
                                IsDisplayingSpcSevenDayProbabilistic = true;
                                break;
                            case 8:
                                IsDisplayingSpcEightDayProbabilistic = true;
                                break;
                            default:
                                LogUnexpectedSpcOutlookConfig(config);
                                break;
                        }
                        break;
                    default:
                        LogUnexpectedSpcOutlookConfig(config);
                        break;
                }
            }
        }
        else
        {
            DeactivateAllSpcOullokLayers();
        }
    }
    private void LogUnexpectedSpcOutlookConfig(Classes.SPCCatOutlooks.SPCOutlookConfig config)
    {
        _logger?.LogError($"{nameof(CheckSpcOutlookLayers)}: " +
            $"This is not an expected value for a SpcOutlookConfig Type: {config.Type} Day: {config.Day}");
    }
    /// <summary>
    /// Writes false to every day/type flag, each one through SetSetting.
    /// </summary>
    private void DeactivateAllSpcOullokLayers()
    {
        IsDisplayingSpcOneDayCategorical = false;
        IsDisplayingSpcTwoDayCategorical = false;
        IsDisplayingSpcThreeDayCategorical = false;

        IsDisplayingSpcOneDayHail = false;
        IsDisplayingSpcTwoDayHail = false;

        IsDisplayingSpcOneDayTornado = false;
        IsDisplayingSpcTwoDayTornado = false;

        IsDisplayingSpcOneDayWind = false;
        IsDisplayingSpcTwoDayWind = false;

        IsDisplayingSpcThreeDayProbabilistic = false;
        IsDisplayingSpcFourDayProbabilistic = false;
        IsDisplayingSpcFiveDayProbabilistic = false;
        IsDisplayingSpcSixDayProbabilistic = false;
        IsDisplayingSpcSevenDayProbabilistic = false;
        IsDisplayingSpcEightDayProbabilistic = false;
    }

    [TectonicKey("kNightDayShadingStatusKey")]
    public bool IsNightDayShading
    {
        get { return (bool)GetSettingWithDefault(nameof(IsNightDayShading), false); }
        set { SetSetting(nameof(IsNightDayShading), value); }
    }

    [TectonicKey("kUserAgentKey")]
    public string UserAgentString
    {
        get
        {
            string userAgent = (string)GetSettingWithDefault(nameof(UserAgentString), string.Empty);
            return userAgent;
        }
        set { SetSetting(nameof(UserAgentString), value); }
    }

    [TectonicKey("kFlightIdentifierKey")]
    public string FlightIdentifier
    {
        // Reads empty while the aviation layer is off, without clearing the stored identifier,
        // which shows again once the layer is turned back on.
        get
        {
            if (!IsDisplayingAviationlayer)
            {
                return string.Empty;
            }
            var defaultVal = string.Empty;
            var flightId = (string)GetSettingWithDefault(nameof(FlightIdentifier), defaultVal);
            return flightId;
        }
        set { SetSetting(nameof(FlightIdentifier), value); }
    }
    [TectonicKey("kCloudsTileTypeKey")]
    public int CloudMode
    {
        get { return (int)GetSettingWithDefault(nameof(CloudMode), default(CloudModeEnum)); }
        set { SetSetting(nameof(CloudMode), value); }
    }

    [TectonicKey("kMapTileType2Key")]
    public int MapTileType
    {
        get
        {
            var readValue = 0;
            // If the stored value cannot be unboxed as an int, the catch quietly resets it to 0
            // and returns 0.
            try
            {
                readValue = (int)GetSettingWithDefault(nameof(MapTileType), default(MapTileTypeEnum));
            }
            catch
            {
                readValue = 0;
                SetSettingWithNoRefresh(nameof(MapTileType), readValue);
            }
            return readValue;
        }
        set
        {
            SetSetting(nameof(MapTileType), value, forceRefresh: true);
        }
    }

    [TectonicKey("kWeatherAnimationStatusKey")]
    public virtual bool IsAnimatedLayerEnabled
    {
        get
        {
            return (bool)GetSettingWithDefault(nameof(IsAnimatedLayerEnabled), true);
        }
        set { SetSetting(nameof(IsAnimatedLayerEnabled), value); }
    }

    [TectonicKey("kWeatherAnimationTypeKey")]
    public virtual AnimationType AnimationType
    {
        // A stored NoAnimation is replaced by CompositeRadar and rewritten quietly; the default is
        // HdRadar.
        get
        {
            var defaultType = AnimationType.HdRadar;
            var aniType = (AnimationType)GetSettingWithDefault(nameof(AnimationType), defaultType);
            if (aniType == AnimationType.NoAnimation)
            {
                aniType = AnimationType.CompositeRadar;
                SetSettingWithNoRefresh(nameof(AnimationType), (int)aniType);
            }
            return aniType;
        }
        // The raw value 999 is stored as is and turns the animated layer off; any other value
        // turns it on. A different type is stored only after the historical check: moving into or
        // out of Historical runs ProcessHistoricalModeChange, and if that reports failure, HdRadar
        // is stored instead. The check is skipped while _skipHistoricalCheck is set.
        set
        {
            if ((int)value == 999)
            {
                SetSetting(nameof(AnimationType), 999);
                IsAnimatedLayerEnabled = false;
            }
            else
            {
                IsAnimatedLayerEnabled = true;
                var defaultTypeVar = AnimationType.HdRadar;
                var currentTypeVar = (AnimationType)GetSettingWithDefault(nameof(AnimationType), defaultTypeVar);
                if ((AnimationType)GetSettingWithDefault(nameof(AnimationType), defaultTypeVar) != value)
                {
                    if (value == AnimationType.Historical || currentTypeVar == AnimationType.Historical)
                    {
                        if (currentTypeVar != value)
                        {
                            if (!_skipHistoricalCheck)
                            {
                                if (!ProcessHistoricalModeChange(value))
                                {
                                    value = AnimationType.HdRadar;
                                }
                            }
                        }
                    }
                    SetSetting(nameof(AnimationType), (int)value);
                }
            }
        }
    }

    /// <summary>
    /// Going into Historical saves the current scene and loads the history scene. Going out
    /// restores the saved scene, then, if AnimationType still differs from the requested type,
    /// assigns it through the setter. Returns whether the scene step succeeded.
    /// </summary>
    private bool ProcessHistoricalModeChange(AnimationType changeTo)
    {
        var ret = false;
        if (changeTo == AnimationType.Historical)
        {
            ret = SetUpToShowHistorical();
        }
        else
        {
            ret = RestoreFromHistorical();
            if (changeTo != AnimationType)
            {
                AnimationType = changeTo;
            }
        }
        return ret;
    }
    /// <summary>
    /// Needs _scenesService to be set. Saves the current UI settings as JSON to a cache file, then
    /// loads the history scene with custom GeoJSON hidden, the current historical loop length, a
    /// start one day before now and fixed radar opacities. Every exception is caught, so the skip
    /// flag is always cleared again and false is returned on failure.
    /// </summary>
    private bool SetUpToShowHistorical()
    {
        _skipHistoricalCheck = true;
        var ret = true;
        try
        {
            var currentUiSettings = _scenesService.CurrentUISettings();
            var fn = "LastUiSettings.json";
            var content = JsonConvert.SerializeObject(currentUiSettings);
            _settingsPersistance?.PersistStringToCache(fn, content);

            var newUiSettings = LanviTix.WinUI.Common.Settings.SceneSettings.ForHistory;
            newUiSettings.IsCustomGeoJsonVisible = false;
            newUiSettings.HistoricalRadarLoop = HistoricalRadarLoop;
            newUiSettings.HistoricalRadarUtcUnixTimeSeconds = DateTimeOffset.UtcNow.AddDays(-1).ToUnixTimeSeconds();
            newUiSettings.MorphingOpacity = 0.65;
            newUiSettings.HDRadarOpacity = 0.7;
            _scenesService.LoadSettings(newUiSettings);
        }
        catch (Exception ex)
        {
            _logger?.LogException(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
            ret = false;
        }
        _skipHistoricalCheck = false;

        return ret;
    }

    /// <summary>
    /// Restores the saved scene only while in Historical. It does not assign AnimationType itself,
    /// so the type comes from the restored scene.
    /// </summary>
    public void ExitHistorical()
    {
        if (AnimationType == AnimationType.Historical)
        {
            RestoreFromHistorical();
        }
    }

    /// <summary>
    /// Loads the scene saved on entry, showing custom GeoJSON when the saved scene has content, or
    /// loads the default scene when no saved text exists. It then re-enables the animated layer. On
    /// any error it logs, tries the default scene, and returns false.
    /// </summary>
    private bool RestoreFromHistorical()
    {
        _skipHistoricalCheck = true;
        var ret = true;
        try
            {
            var fn = "LastUiSettings.json";
            var content = _settingsPersistance?.RetrieveStringFromCache(fn);
            if (!string.IsNullOrWhiteSpace(content))
            {
                var lastScene = JsonConvert.DeserializeObject<LanviTix.WinUI.Common.Settings.SceneSettings>(content);
                lastScene.IsCustomGeoJsonVisible = !string.IsNullOrEmpty(lastScene.CustomGeoJsonContent);
                _scenesService.LoadSettings(lastScene);
            }
            else
            {
                _scenesService.LoadSettings(LanviTix.WinUI.Common.Settings.SceneSettings.ForDefaultSettings);
            }

            if (!IsAnimatedLayerEnabled)
            {
                IsAnimatedLayerEnabled = true;
            }
        }
        catch (Exception ex)
        {
            ret = false;
            _logger?.LogException(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
            try
            {
                _scenesService.LoadSettings(LanviTix.WinUI.Common.Settings.SceneSettings.ForDefaultSettings);
            }
            catch (Exception exe)
            {
                _logger?.LogException(exe);
            }
        }
        _skipHistoricalCheck = false;
        return ret;
    }

    /// <summary>
    /// Asks the map to move the loop to the given position. While the request is
    /// being sent, the same position coming back through
    /// <see cref="AnimationScrubberPosition"/> is ignored.
    /// </summary>
    private void SendSnapToLatestPosition(double value)
    {
        // Unlike SetAnimationScrubberPositionFromTectonic, this goes through SetSetting so the map
        // receives the value. Ignoring the echo matters because the public setter would zero the
        // retry count that this send belongs to. The finally block clears the marker even if
        // SetSetting throws.
        _positionBeingPassedOn = value;
        try
        {
            SetSetting(nameof(AnimationScrubberPosition), value);
        }
        finally
        {
            _positionBeingPassedOn = double.NaN;
        }
    }

    [TectonicKey("kWeatherAnimationScrubberStatusKey")]
    public virtual bool IsAnimationScrubberPaused
    {
        get
        {
            return (bool)GetSettingWithDefault(nameof(IsAnimationScrubberPaused), false);
        }
        set
        {
            // Pausing first moves the loop to 1 through the public setter, which zeroes the
            // retries, so the retries are armed only after that. The paused flag is written only
            // when it changes. Topping up afterwards restores any retry that a report handled
            // during that write may have used.
            if (value)
            {
                AnimationScrubberPosition = 1;
            }

            // Pausing arms the snap-to-latest retries, playing clears them.
            Interlocked.Exchange(ref _snapToLatestAttemptsLeft, value ? SnapToLatestAttempts : 0);

            var current = (bool)GetSettingWithDefault(nameof(IsAnimationScrubberPaused), false);
            if (current != value)
            {
                SetSetting(nameof(IsAnimationScrubberPaused), value);
            }

            if (value)
            {
                TopUpSnapToLatestAttempts();
            }
        }
    }

    /// <summary>
    /// Refills the remaining snap-to-latest retries to the full count while any are left.
    /// </summary>
    private void TopUpSnapToLatestAttempts()
    {
        int current;
        // Compare-and-swap loop: if another thread changes the count between the read and the
        // swap, it reads again. A count of 0 is left at 0, so a cleared retry state is not
        // revived.
        while ((current = Volatile.Read(ref _snapToLatestAttemptsLeft)) > 0)
        {
            var topped = Interlocked.CompareExchange(ref _snapToLatestAttemptsLeft, SnapToLatestAttempts, current);
            if (topped == current)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Claims one retry atomically; the swap succeeds only if the count is still the value that was
    /// read, otherwise it reads again. It returns false with 0 when none are left. For example, 3
    /// gives true with 2 left, then 1, then 0, and then false.
    /// </summary>
    private bool TryTakeSnapToLatestAttempt(out int attemptsLeft)
    {
        int current;
        while ((current = Volatile.Read(ref _snapToLatestAttemptsLeft)) > 0)
        {
            var claimed = Interlocked.CompareExchange(ref _snapToLatestAttemptsLeft, current - 1, current);
            if (claimed == current)
            {
                attemptsLeft = current - 1;
                return true;
            }
        }

        attemptsLeft = 0;
        return false;
    }

    [TectonicKey("kWeatherAnimationScrubberKey")]
    public virtual double AnimationScrubberPosition
    {
        get
        {
            var stored = (double)GetSettingWithDefault(nameof(AnimationScrubberPosition), 0.0);
            // a stored NaN is read as 0
            if (double.IsNaN(stored))
            {
                stored = 0;
            }
            return stored;
        }
        set
        {
            // NaN is ignored. A position set here cancels any pending snap-to-latest retries
            // before storing, so moving the scrubber by hand stops the automatic return to the
            // latest frame.
            if (double.IsNaN(value))
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                return;
            }

            if (value == _positionBeingPassedOn)
                // the echo of a position being sent to the map, ignore it
                return;

            Interlocked.Exchange(ref _snapToLatestAttemptsLeft, 0);
            SetSetting(nameof(AnimationScrubberPosition), value);
        }
    }

    /// <summary>
    /// Stores the loop position reported by the map without sending it back to the map.
    /// While the loop is paused and retries are left, a reported position short of the
    /// newest frame makes the latest frame be asked for again.
    /// </summary>
    internal void SetAnimationScrubberPositionFromTectonic(double value)
    {
        if (double.IsNaN(value))
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
            return;
        }

        // Writes the store directly instead of through SetSetting, so no map event is sent back
        // for a value the map itself reported. The marker also drops any echo reaching the public
        // setter, which would otherwise send the value and clear the retries.
        var key = nameof(AnimationScrubberPosition);
        _positionBeingPassedOn = value;
        try
        {
            this.RaisePropertyChanging(key);
            if (_settingsPersistance is not null)
            {
                _settingsPersistance.SetSetting(key, value);
            }
            else
            {
                _volatilePropertySet[key] = value;
            }
            this.RaisePropertyChanged(key);
        }
        finally
        {
            _positionBeingPassedOn = double.NaN;
        }

        // Retries happen only while paused with retries left. A report of 0.999 or more counts as
        // the latest frame and ends the retries. For example, with 3 left, a report of 0.8 uses
        // one and sends 0.99999 and then 1.0; a further short report uses another; after three,
        // reports are simply stored.
        if (Volatile.Read(ref _snapToLatestAttemptsLeft) > 0 && IsAnimationScrubberPaused)
        {
            if (value >= 0.999)
            {
                Interlocked.Exchange(ref _snapToLatestAttemptsLeft, 0);
                return;
            }
            if (TryTakeSnapToLatestAttempt(out var attemptsLeft))
            {
                _logger?.Log(LogLevel.Warning,
                    "Paused loop reported position {Position} instead of the latest frame; asking again ({TriesLeft} tries left)",
                    value, attemptsLeft);
                // The nudge makes sure the final ask changes the value.
                SendSnapToLatestPosition(SnapToLatestNudge);
                SendSnapToLatestPosition(1.0);
            }
        }
    }

    [TectonicKey("kWeatherAnimationHistoricalRadarLoopLengthKey")]
    public int HistoricalRadarLoop
    {
        get
        {
            var defaultIntegerMins = 125;
            var historicalRadarLoop = (int)GetSettingWithDefault(nameof(HistoricalRadarLoop), defaultIntegerMins);
            return historicalRadarLoop;
        }
        set { SetSetting(nameof(HistoricalRadarLoop), value); }
    }

    /// <summary>
    /// Moves back to the previous five-minute mark and keeps the seconds: 14:37:45 becomes
    /// 14:35:45, and 14:35:10 stays as it is.
    /// </summary>
    private DateTimeOffset RationalizeForFiveMinute(DateTimeOffset startAt)
    {
        return startAt.AddMinutes(-(startAt.Minute % 5));
    }

    /// <summary>
    /// The default is one day before now, snapped down to five minutes and computed on each read,
    /// so it moves with the clock until a value is stored. The setter snaps the new time the same
    /// way and writes only when the snapped value differs from the current reading. It then also
    /// sends a map event under the shim key.
    /// </summary>
    public long HistoricalRadarUtcUnixTimeSeconds
    {
        get
        {
            var defaultDate = DateTimeOffset.UtcNow;
            defaultDate = RationalizeForFiveMinute(defaultDate.AddDays(-1));
            var eDefaultDate = defaultDate.ToUnixTimeSeconds();
            var longHistoricRadarVal = (long)GetSettingWithDefault(nameof(HistoricalRadarUtcUnixTimeSeconds), eDefaultDate);
            return longHistoricRadarVal;
        }
        set
        {
            var oldDate = HistoricalRadarUtcUnixTimeSeconds;
            var date = DateTimeOffset.FromUnixTimeSeconds(value);
            long newDate = RationalizeForFiveMinute(date).ToUnixTimeSeconds();
            if (oldDate != newDate)
            {
                SetSetting(nameof(HistoricalRadarUtcUnixTimeSeconds), newDate);

                if (_nameMapper.TryGetValue("HistoricalRadarTectonicDateShim", out MappingAttributes attrs))
                {
                    var key = "HistoricalRadarTectonicDateShim";
                    var tecEvent = new TectonicPropertyChangedEventArgs(key, attrs.Type, oldDate, value, attrs);
                    _techPropChangedSubject.OnNext(tecEvent);
                }
            }
        }
    }
    /// <summary>
    /// Text form of HistoricalRadarUtcUnixTimeSeconds as yyyyMMddHHmm in UTC, since
    /// FromUnixTimeSeconds yields a zero offset; setting it throws.
    /// </summary>
    [TectonicKey("kWeatherAnimationHistoricalRadarTimeStampKey")]
    [Obsolete("This property is here for communicating the typed property <c>HistoricalRadarDateTimeOffset</c> to be used with Tectonic. Don't set this property directly")]
    public string HistoricalRadarTectonicDateShim
    {
        get
        {
            var historicalRadarDate = DateTimeOffset.FromUnixTimeSeconds(HistoricalRadarUtcUnixTimeSeconds).ToString("yyyyMMddHHmm");
            return historicalRadarDate;
        }
        set
        {
            throw new NotImplementedException("This property can't be set directly, use HistoricalRadarUtcUnixTimeSeconds instead.");
        }
    }

    [TectonicKey("kWindStatusKey")]
    public bool IsDisplayingWind
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingWind), false); }
        set { SetSetting(nameof(IsDisplayingWind), value); }
    }

    [TectonicKey("kWindPaletteKey")]
    public WindType WindType
    {
        get { return (WindType)GetSettingWithDefault(nameof(WindType), default(WindType)); }
        set { SetSetting(nameof(WindType), (int)value); }
    }

    [TectonicKey("kWindOpacityKey")]
    public double WindOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(WindOpacity), 0.6); }
        set { SetSetting(nameof(WindOpacity), value); }
    }

    [TectonicKey("kWindHeightTypeKey")]
    public WindHeightType WindHeightType
    {
        get { return (WindHeightType)GetSettingWithDefault(nameof(WindHeightType), default(WindHeightType)); }
        set { SetSetting(nameof(WindHeightType), (int)value); }
    }

    [TectonicKey("kCloudsStatusKey")]
    public bool IsDisplayingClouds
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingClouds), false); }
        set { SetSetting(nameof(IsDisplayingClouds), value); }
    }

    [TectonicKey("kCloudsOpacityKey")]
    public double CloudOpacity
    {
        get { return (double)GetSettingWithDefault(nameof(CloudOpacity), 0.7); }
        set { SetSetting(nameof(CloudOpacity), value); }
    }

    [TectonicKey("kTemperatureStatusKey")]
    public bool IsDisplayingTemperatures
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingTemperatures), false); }
        set { SetSetting(nameof(IsDisplayingTemperatures), value); }
    }

    /// <summary>
    /// The default depends on the current region: 0 when the region is metric, 1 otherwise.
    /// </summary>
    [TectonicKey("kTemperatureUnitKey")]
    public MeasurementSystemType MeasurementSystem
    {
        get
        {
            int localDef = RegionInfo.CurrentRegion.IsMetric ? 0 : 1;
            int fromPersistOrDefault = (int)GetSettingWithDefault(nameof(MeasurementSystem), localDef);
            return (MeasurementSystemType)fromPersistOrDefault;
        }
        set { SetSetting(nameof(MeasurementSystem), (int)value); }
    }

    /// <summary>
    /// After storing the flag, rewrites each child setting with its own stored value. The values do
    /// not change, but each SetSetting raises events, so bindings and the map re-read the child
    /// getters, whose results depend on this flag.
    /// </summary>
    public bool IsDisplayingAviationlayer
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingAviationlayer), false); }
        set
        {
            SetSetting(nameof(IsDisplayingAviationlayer), value);
            SetSetting(nameof(IsDisplayingAirmets), (bool)GetSettingWithDefault(nameof(IsDisplayingAirmets), true), true);
            SetSetting(nameof(IsDisplayingSigmets), (bool)GetSettingWithDefault(nameof(IsDisplayingSigmets), false), true);
            SetSetting(nameof(IsDisplayingTFRs), (bool)GetSettingWithDefault(nameof(IsDisplayingTFRs), false), true);
            SetSetting(nameof(IsDisplayingEchoTops), (bool)GetSettingWithDefault(nameof(IsDisplayingEchoTops), false), true);
            SetSetting(nameof(FlightIdentifier), (string)GetSettingWithDefault(nameof(FlightIdentifier), string.Empty), true);
        }
    }

    /// <summary>
    /// The keyed getters AND the stored value with the aviation flag, so the map sees false while
    /// aviation is off. The Indirect twins read and write the same key without that gate, holding
    /// the user's choice.
    /// </summary>
    [TectonicKey("kAirmetsStatusKey")]
    public bool IsDisplayingAirmets
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingAirmets), true) && IsDisplayingAviationlayer; }
        set { SetSetting(nameof(IsDisplayingAirmets), value); }
    }
    public bool IsDisplayingAirmetsIndirect
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingAirmets), true); }
        set { SetSetting(nameof(IsDisplayingAirmets), value); }
    }

    [TectonicKey("kSigmetsStatusKey")]
    public bool IsDisplayingSigmets
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSigmets), false) && IsDisplayingAviationlayer; }
        set { SetSetting(nameof(IsDisplayingSigmets), value); }
    }
    public bool IsDisplayingSigmetsIndirect
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingSigmets), false); }
        set { SetSetting(nameof(IsDisplayingSigmets), value); }
    }

    [TectonicKey("kTFRStatusKey")]
    public bool IsDisplayingTFRs
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingTFRs), false) && IsDisplayingAviationlayer; }
        set { SetSetting(nameof(IsDisplayingTFRs), value); }
    }
    public bool IsDisplayingTFRsIndirect
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingTFRs), false); }
        set { SetSetting(nameof(IsDisplayingTFRs), value); }
    }

    [TectonicKey("kEchoTopsStatusKey")]
    public bool IsDisplayingEchoTops
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingEchoTops), false) && IsDisplayingAviationlayer; }
        set { SetSetting(nameof(IsDisplayingEchoTops), value); }
    }
    public bool IsDisplayingEchoTopsIndirect
    {
        get { return (bool)GetSettingWithDefault(nameof(IsDisplayingEchoTops), false); }
        set { SetSetting(nameof(IsDisplayingEchoTops), value); }
    }

    [TectonicKey("kWarningsURLKey")]
    public string WeatherWarningUrl
    {
        get { return (string)GetSettingWithDefault(nameof(WeatherWarningUrl), "airspace-cdn.example/live/alerts/v2/geojson"); }
        set { SetSetting(nameof(WeatherWarningUrl), value); }
    }

    [TectonicKey("kHurricanesBaseKey")]
    public string HurricaneUrl
    {
        get { return (string)GetSettingWithDefault(nameof(HurricaneUrl), "https://cyclones.example/v1/hurricanes/current"); }
        set { SetSetting(nameof(HurricaneUrl), value); }
    }

    [TectonicKey("kRangeRingsStatusKey")]
    public bool RangeRingsStatus
    {
        get { return (bool)GetSettingWithDefault(nameof(RangeRingsStatus), false); }
        set { SetSetting(nameof(RangeRingsStatus), value); }
    }

    [TectonicKey("kGlobeEnabledKey")]
    public bool IsGlobeEnabled
    {
        get { return (bool)GetSettingWithDefault(nameof(IsGlobeEnabled), false); }
        set
        {
            SetSetting(nameof(IsGlobeEnabled), value);
        }
    }

    /// <summary>
    /// Stored as JSON text, where an empty string means no station and reads as null; each read
    /// deserializes a new object. The setter also stores the station's Name as PerStationId, or
    /// empty for null, which updates IsPerStationSelected.
    /// </summary>
    [PersistSetting(UseLocalFolder = true)]
    public virtual LanviTix.WinUI.Core.Models.Tectonic.PerStationMapObject SelectedStation
    {
        get
        {
            var station = (string)GetSettingWithDefault(nameof(SelectedStation), "");
            var perStationMapObject = string.IsNullOrEmpty(station) ? null : JsonConvert.DeserializeObject<LanviTix.WinUI.Core.Models.Tectonic.PerStationMapObject>(station);
            return perStationMapObject;
        }
        set
        {
            var jsonObject = value == null ? string.Empty : JsonConvert.SerializeObject(value);
            SetSetting(nameof(SelectedStation), jsonObject);
            SetPerStationId(value?.Name);
        }
    }
    /// <summary>
    /// Null is stored as the empty string, which makes IsPerStationSelected false.
    /// </summary>
    public void SetPerStationId(string perStationId)
    {
        SetSetting(nameof(PerStationId), perStationId ?? string.Empty);
    }
}
