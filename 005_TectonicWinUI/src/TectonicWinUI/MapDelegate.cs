#pragma warning disable CA1724, CA1063, CS1591
#pragma warning disable RCS1201

using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;

using Acme.Core;

using Microsoft.Extensions.Logging;

using LanviTix.Core;
using LanviTix.Languages;
using Mousehover = LanviTix.Languages.Localized.TectonicwinuiResources.MapdelegateResources.MousehoverResources;
using LanviTix.WinUI;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Tectonic;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Streamology;
using LanviTix.WinUI.Core.Models.Tectonic;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Services;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ReactiveUI;

using TectonicWinRT;

using TectonicWinUI.Controls.Models;
using TectonicWinUI.Models;
using TectonicWinUI.Models.Alerts;
using TectonicWinUI.Models.MapObjects;
using TectonicWinUI.Models.MapObjects.CameraStream;
using TectonicWinUI.UIElements;

using Windows.Foundation;
using Windows.Graphics.Imaging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Colors = Microsoft.UI.Colors;

#nullable enable
// ReSharper disable CompareOfFloatsByEqualityOperator

namespace TectonicWinUI;

public partial class MapDelegate : ReactiveObject, TectonicMapDelegate, IDisposable
{
    internal readonly ITectonicSettings _tectonicSettings;
    protected readonly TectonicMap _tectonicMapControl;
    protected readonly Map _map;
    protected readonly CompositeDisposable disposables = new();
    internal readonly bool _isSecondary;
    internal readonly Guid _myId = Guid.NewGuid();
    internal ILogger? Logger;
    public IStringResourceObtainer? StringResourceObtainer => _map?.StringResourceObtainer;

    #region Ctor and Other Stuffs

    internal MapDelegate(ITectonicSettings tectonicSettings, TectonicMap tectonicMapControl, Map map,
        Map? primaryMap = null)
    {
        _isSecondary = primaryMap is not null;
        // Replaces the random field initializer, so events from this delegate carry the pane's id.
        _myId = tectonicSettings.PaneId;
        // A secondary pane reuses the primary delegate's graphic-event subject, so both panes see
        // each other's events; the delegate id stamped on each event is what tells them apart
        // downstream.
        _graphicEventSubject = primaryMap?._mapDelegate?._graphicEventSubject
                               ?? new Subject<TectonicGraphicEvent>();
        _tectonicSettings = tectonicSettings ?? throw new ArgumentNullException(nameof(tectonicSettings));
        _map = map;
        _tectonicMapControl = tectonicMapControl;

        _tectonicMapControl.Loaded += (s, e) =>
        {
            _tectonicMapControl.MapDelegate = this;
            this.IsTectonicLoaded = true;
            _isTectonicLoadingRadarSubject.OnNext(true);
        };

        _isTectonicLoadingRadarSubject.Subscribe(isLoading => { this.IsBusy = isLoading; }).DisposeWith(disposables);
        // Hover handling: the tooltip is always hidden first, then re-shown only if the payload
        // has content. The typed path is tried first; the raw-JSON path is the fallback when it
        // does not claim the event.
        GraphicEventObservable.Where(geo => geo.eventType == GraphicEventType.MouseHovered).Subscribe(geo =>
        {
            HideTooltip();
            if (this.HasJsonInfo(geo.jsonPayloadRaw))
            {
                if (geo.eventType == GraphicEventType.MouseHovered)
                {
                    if (!ProcessMouseHoveredV2(geo))
                    {
                        ProcessMouseHovered(geo.jsonPayloadRaw);
                    }
                }
                else
                {
                    ProcessMouseHovered(string.Empty);
                }
            }
        }).DisposeWith(disposables);

        this.WhenAnyValue(t => t.TooltipTitle)
            .Subscribe(title => { TooltipTitleVisibility = string.IsNullOrWhiteSpace(title) ? Visibility.Collapsed : Visibility.Visible; }).DisposeWith(disposables);

        this.WhenAnyValue(t => t.TooltipSubtitle)
            .Subscribe(title => { TooltipSubtitleVisibility = string.IsNullOrWhiteSpace(title) ? Visibility.Collapsed : Visibility.Visible; }).DisposeWith(disposables);

        // In Regular mode the inspector is shown, with a gray swatch and a notice when the current
        // animation cannot be inspected.
        _tectonicSettings.WhenAnyValue(ts => ts.MapToolsMode).Subscribe(mode =>
        {
            if (mode == MapToolsModeEnum.None)
            {
                _tectonicSettings.InspectorVisiblity = Visibility.Visible;
                if (!SupportInspector())
                {
                    InspectorSwatchBrush = new SolidColorBrush(Colors.Gray.SetOpacity(50));
                    InspectorText = InspectorCurrentlySupportTranslated;
                }
                else
                {
                    InspectorText = string.Empty;
                }
            }
            else
            {
                _tectonicSettings.InspectorVisiblity = Visibility.Collapsed;
            }
        }).DisposeWith(disposables);

        // Any active map tool forces tooltips off; returning to None clears suppression only when
        // the suppression flag was already set.
        this.WhenAnyValue(md => md.SuppressTooltips, md => md._tectonicSettings.MapToolsMode)
            .Where(vals => vals.Property1 || vals.Property2 != MapToolsModeEnum.None).Subscribe(vals =>
            {
                HideTooltip();
                SuppressTooltips = vals.Property2 != MapToolsModeEnum.None;
            }).DisposeWith(disposables);
    }

    /// <summary>
    /// The inspector works only for a selected per-station product or the satellite/radar
    /// animation.
    /// </summary>
    private bool SupportInspector() =>
        _tectonicSettings.IsPerStationSelected || _tectonicSettings.AnimationType == AnimationType.SatelliteImagery;

    /// <summary>
    /// Empty, whitespace, "[]", "{}" and "null" payloads count as having no info.
    /// </summary>
    private bool HasJsonInfo(string? jsonPayloadRaw)
    {
        var ret = false;
        ret = !string.IsNullOrWhiteSpace(jsonPayloadRaw)
              && !jsonPayloadRaw.Equals("[]")
              && !jsonPayloadRaw.Equals("{}")
              && !jsonPayloadRaw.Equals("null");

        return ret;
    }

    /// <summary>
    /// Detaches from the control before disposing subscriptions, so the control stops calling into
    /// this delegate.
    /// </summary>
    public void Dispose()
    {
        _tectonicMapControl.MapDelegate = null;
        this.disposables.Dispose();
    }

    #endregion

    #region ObserversEmittersEtc.

    // Subject for GraphicsTapped or GraphicsMouseHovered events
    internal readonly Subject<TectonicGraphicEvent> _graphicEventSubject;

    public IObservable<TectonicGraphicEvent> GraphicEventObservable => this._graphicEventSubject.AsObservable();

    // RoadState
    internal readonly Subject<string> _roadStateSubject = new();

    public IObservable<string> RoadStateObservable => this._roadStateSubject.AsObservable();

    // MapCenter
    internal readonly Subject<IPoint> _mapCenterSubject = new();

    public IObservable<IPoint> MapCenterObservable => this._mapCenterSubject.AsObservable();

    // IsSeparateLoadingRadar
    internal readonly Subject<bool> _isTectonicLoadingRadarSubject = new();

    public IObservable<bool> IsTectonicLoadingRadarObservable => this._isTectonicLoadingRadarSubject.AsObservable();

    #endregion

    #region TectonicMapDelegate Implementation

    private int _palettesHash;
    private int rawJsonHash;
    private static int loopCount;
    private const int kloopLimit = 10;
    private const double CoordinateEpsilon = 0.0001;

    public void StateReport(string stateReportsIn)
    {
        var stateReports = stateReportsIn;

        this._roadStateSubject.OnNext(stateReports);
    }

    bool TectonicMapDelegate.HasPref(string keyIn)
    {
        var key = keyIn;

        var ret = this._tectonicSettings.HasPref(key);

        return ret;
    }

    bool TectonicMapDelegate.BoolValueForPref(string keyIn)
    {
        var key = keyIn;

        var ret = this._tectonicSettings.BoolValueForPref(key);

        return ret;
    }

    int TectonicMapDelegate.IntValueForPref(string keyIn)
    {
        var key = keyIn;

        var ret = this._tectonicSettings.IntValueForPref(key);

        return ret;
    }

    float TectonicMapDelegate.FloatValueForPref(string keyIn)
    {
        var key = keyIn;

        var ret = (float)this._tectonicSettings.FloatValueForPref(key);

        return ret;
    }

    string TectonicMapDelegate.StringValueForPref(string keyIn)
    {
        try
        {
            var key = keyIn;

            var ret = this._tectonicSettings.StringValueForPref(key);

            return ret;
        }
        catch (Exception)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }

            throw;
        }
    }

    public void WeatherAnimationScrubberNowCaretUpdate(float positionIn)
    {
        // NoOp.
    }

    public void WeatherAnimationPaletteUpdated(string palJsonIn)
    {
        var palJson = palJsonIn;

        // A hash of the palette JSON is kept so an unchanged palette is not deserialized again;
        // empty or whitespace input never updates the hash.
        var newHash = palJson.GetHashCode();

        if (!string.IsNullOrWhiteSpace(palJson) && this._palettesHash != newHash)
        {
            this._palettesHash = newHash;
            
            var radarPalettes = JsonConvert.DeserializeObject<RadarPaletteCollection>(palJson);
            if (radarPalettes is null)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }

                // The hash is stored before deserializing, so a payload that fails here throws
                // once and the same payload is then skipped on later calls.
                throw new ArgumentNullException(nameof(radarPalettes),
                    $"{nameof(WeatherAnimationPaletteUpdated)} failed to deserialize RadarPaletteCollection from palJson");
            }

            // Parents are linked before the collection is published to settings, so anything
            // observing RadarPalettes sees a fully wired collection.
            radarPalettes.SetParents();
            this._tectonicSettings.RadarPalettes = radarPalettes;
        }
    }

    public void GraphicsTapped(string rawJsonIn)
    {
        if (AreMapObjectClicksOff)
        {
            return;
        }

        var rawJson = rawJsonIn;
        this.GraphicEventOnNext(GraphicEventType.Tapped, rawJson);
    }

    public void GraphicsRightTapped(string rawJsonIn)
    {
        if (AreMapObjectClicksOff)
        {
            return;
        }

        var rawJson = rawJsonIn;
        this.GraphicEventOnNext(GraphicEventType.RightTapped, rawJson);
    }

    /// <summary>
    /// True while a map tool that takes the mouse is active; tap, right-tap and long-press are then
    /// dropped, but hovers still go through.
    /// </summary>
    private bool AreMapObjectClicksOff =>
        MapToolsModeMapping.TakesTheMouse(this._tectonicSettings.MapToolsMode);

    public void GraphicsReticleHovered(string rawJsonIn)
    {
        var rawJson = rawJsonIn;

        // NoOp.
    }

    private static bool IsRawJsonNullOrWhitepace(string rawJson)
    {
        var adj = rawJson.Trim();
        return string.IsNullOrWhiteSpace(adj) || adj.Equals("[]") || adj.Equals("{}");
    }

    public void GraphicsMouseHovered(string rawJsonIn)
    {
        var rawJson = rawJsonIn;

        var newHash = rawJson.GetHashCode();

        // Only the first hover with a given payload is published; repeated identical payloads from
        // the map engine are dropped until the hovered content changes. Hash collisions between
        // different payloads would also be dropped.
        if (newHash != Interlocked.CompareExchange(ref this.rawJsonHash, this.rawJsonHash, newHash))
        {
            this.rawJsonHash = newHash;
            GraphicEventOnNext(GraphicEventType.MouseHovered, rawJson);
        }
    }

    public void GraphicsLongPressed(string rawJsonIn)
    {
        if (AreMapObjectClicksOff)
        {
            return;
        }

        var rawJson = rawJsonIn;
        this.GraphicEventOnNext(GraphicEventType.LongPressed, rawJson);
    }

    public void MapMoved()
    {
        var zoom = this._tectonicMapControl.Zoom;
        var c = this._tectonicMapControl.Center;
        var c2 = new Windows.Foundation.Point(c.X, c.Y);
        var message = $"Tectonic Fired a {nameof(MapMoved)} event => Lat:{c2.Y} Lon:{c2.X} Zoom:{zoom}";

        this.Logger?.LogInformation(message);

        // The first MapMoved after load only marks the map ready and is not forwarded, so the
        // initial engine position never overwrites the map's own zoom and center.
        if (!this.IsTectonicReady)
        {
            this.IsTectonicReady = true;
            return;
        }

        // Zoom is truncated toward zero to 4 decimals so tiny float jitter does not count as a
        // move; e.g. 7.123459 becomes 7.1234, the same rounding SetMapZoomFromUser applies.
        var newZoom = MathF.Round((float)zoom, 4, MidpointRounding.ToZero);
        var newPoint = new PointProxy(c2, 0);

        // IsNewReport records the values it accepts, so the same zoom and center reported twice in
        // a row are handled once.
        if (!IsNewReport(newZoom, newPoint))
        {
            return;
        }

        // Update only the relevant map
        if (newZoom != this._map.Zoom)
        {
            _map.SetMapZoomFromTectonic(newZoom);
        }

        if (newPoint != _map.MapCenterPoint)
        {
            // The map's center is only pushed back when it differs beyond the CloseEnough
            // tolerance, which avoids a feedback loop with SetMapCenterFromUser; subscribers still
            // get the new point either way.
            if (!newPoint.CloseEnough(_map.MapCenterPoint))
            {
                _map.SetMapCenterPointFromTectonic(newPoint);
            }
            _mapCenterSubject.OnNext(newPoint);
        }
    }

    public void WeatherAnimationFrameUpdated(uint secondsSinceEpoch, bool isLoading,
        TectonicWeatherAnimationFrameStatus frameStatus, string metaData)
    {
        WeatherAnimationFrameUpdated(secondsSinceEpoch, isLoading, frameStatus);
    }
    public void WeatherAnimationFrameUpdated(uint secondsSinceEpochIn, bool isLoadingIn,
        TectonicWeatherAnimationFrameStatus frameStatusIn)
    {
        var secondsSinceEpoch = secondsSinceEpochIn;
        var isLoading = isLoadingIn;
        var frameStatus = frameStatusIn;

        // While loading, the timestamp is set to DateTimeOffset.MinValue; otherwise the epoch
        // seconds become local time.
        this._tectonicSettings.AnimationTimestamp =
            isLoading ? DateTimeOffset.MinValue : secondsSinceEpoch.ToDateTime().ToLocalTime();
        this._tectonicSettings.IsTimestampValid =
            frameStatus == TectonicWeatherAnimationFrameStatus.TectonicWeatherAnimationFrameStatusOK;
        this.SetIsLoadingStatus(isLoading, secondsSinceEpoch, this._tectonicSettings.AnimationType);
    }

    public void WeatherAnimationScrubberUpdated(float computedScrubberValueIn)
    {
        var computedScrubberValue = computedScrubberValueIn;

        // Infinite scrubber values from the engine are dropped before they reach the settings.
        if (float.IsInfinity(computedScrubberValue))
        {
            return;
        }

        var trueFalse = this._tectonicSettings.IsSecondary;
        var id = ((TectonicSettingsBase)this._tectonicSettings).AaaId;

        ((TectonicSettingsBase)this._tectonicSettings).SetAnimationScrubberPositionFromTectonic(computedScrubberValue);
    }

    private float _lastZoomLevelFromTectonic;
    private PointProxy _lastMapCenterFromTectonic = new(0, 0, 0);

    /// <summary>
    /// Returns true when zoom or center differ from the last accepted report, and stores them as
    /// the new baseline only in that case.
    /// </summary>
    private bool IsNewReport(float newZoom, PointProxy newPoint)
    {
        var ret = newZoom != this._lastZoomLevelFromTectonic
                  || newPoint != this._lastMapCenterFromTectonic;

        if (ret)
        {
            this._lastZoomLevelFromTectonic = newZoom;
            this._lastMapCenterFromTectonic = newPoint;
        }

        return ret;
    }

    /// <summary>
    /// Only acts once the control is loaded. Re-assigns the center until the control reports it
    /// within CoordinateEpsilon (0.0001 per axis), giving up after kloopLimit tries.
    /// </summary>
    internal void SetMapCenterFromUser(PointProxy newPoint)
    {
        if (_tectonicMapControl.IsLoaded)
        {
            var newPointAdj = (Point)newPoint;
            Interlocked.Exchange(ref loopCount, 0);
            // This is a work-around for inexplicably the tectonic map not changing its center on occasion
            while (!IsCloseEnough(this._tectonicMapControl.Center, newPointAdj))
            {
                // More debugging of the 'work around' sync issue
                var loops = Interlocked.Increment(ref loopCount);
                // loopCount is static and shared by every delegate; it is reset at the start of
                // each call and when the limit is hit.
                if (loops > kloopLimit)
                {
                    Logger?.Log(ApplyUtfEncoding($"MapDelegate.SetMapCenterFromUser: Looping on {nameof(SetMapCenterFromUser)} for {loopCount} times"), LogLevel.Error);
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }
                    loopCount = 0;
                    break;
                }
                this._tectonicMapControl.Center = newPointAdj;
                this._mapCenterSubject.OnNext(newPoint);
            }
        }
    }

    /// <summary>
    /// Both axes must be within 0.0001 (strictly less), e.g. X off by 0.00005 and Y exact passes; X
    /// off by 0.0001 fails.
    /// </summary>
    private static bool IsCloseEnough(Windows.Foundation.Point tectonic, Windows.Foundation.Point newCenter) =>
        Math.Abs(tectonic.X - newCenter.X) < CoordinateEpsilon &&
        Math.Abs(tectonic.Y - newCenter.Y) < CoordinateEpsilon;

    /// <summary>
    /// Zoom is truncated to 4 decimals and values outside 0..20 are logged and ignored; exceptions
    /// from the control are logged, not rethrown.
    /// </summary>
    internal void SetMapZoomFromUser(float newZoom)
    {
        if (_tectonicMapControl.IsLoaded)
        {
            try
            {
                // Explicit rounding to 4 decimal places
                var roundedZoom = MathF.Round(newZoom, 4, MidpointRounding.ToZero);
                
                // Validate zoom range
                if (roundedZoom < 0 || roundedZoom > 20)
                {
                    Logger?.LogError($"Rounded zoom level out of bounds: {roundedZoom}");
                    return;
                }
                
                this._tectonicMapControl.Zoom = roundedZoom;
            }
            catch (Exception ex)
            {
                // Log any errors
                this.Logger?.LogError($"Error setting zoom level: {ex.Message}");
            }
        }
    }

    #endregion

    #region GraphicEventOnNext DataManipulation

    /// <summary>
    /// Parse failures in either step yield an empty list rather than an exception, so an event is
    /// always emitted, possibly with no map objects.
    /// </summary>
    private void GraphicEventOnNext(GraphicEventType eventType, string rawJson)
    {
        var jObjects =
            this.ParseJsonArray(rawJson);
        var mapObjects = this.ParseMapObjects(jObjects, eventType);
        this._graphicEventSubject.OnNext(new TectonicGraphicEvent(eventType, mapObjects, rawJson, _myId));
    }

    private string ApplyUtfEncoding(string rawJson)
    {
        // Force UTF-8 encoding to standardize input
        var bytes = Encoding.Default.GetBytes(rawJson);
        return Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Each array element is read as a JObject; any parse failure is swallowed and returns the
    /// items gathered so far, which may be none.
    /// </summary>
    private IEnumerable<JObject> ParseJsonArray(string rawJson)
    {
        var ret = new List<JObject>();
        try
        {
            var jaArray = JArray.Parse(rawJson);
            for (var i = 0; i < jaArray.Count; i++)
            {
                var jObj = jaArray.Value<JObject>(i);
                ret.Add(jObj!);
            }
        }
        catch (Exception ex)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
            var newE = new Exception($"{nameof(MapDelegate)}.{nameof(ParseJsonArray)} Failed", ex);
        }

        return ret;
    }

    private IEnumerable<IMapObject> ParseMapObjects(IEnumerable<JObject> jobjs, GraphicEventType eventType)
    {
        var mapObjects = new List<IMapObject>();
        if (jobjs.Any())
        {
            this.ParseMapObjects(jobjs, mapObjects, eventType);
        }

        return mapObjects;
    }

    /// <summary>
    /// An object with geometry, properties and a non-empty type is treated as the first warning
    /// format and goes to the NWS parser.
    /// </summary>
    private bool IsObjV1(JObject obj)
    {
        if (obj.Value<JToken>("geometry") != null
            && obj.Value<JToken>("properties") != null
            && !string.IsNullOrWhiteSpace(obj.Value<string>("type")))
        {
            return true;
        }

        return false;
    }

    private void ParseMapObjects(IEnumerable<JObject> jobjs, List<IMapObject> mapObjects,
        GraphicEventType eventType)
    {
        try
        {
            foreach (var obj in jobjs.ToList())
            {
                // A missing object or missing type falls into the "Something_Is_Wrong" case, which
                // only logs.
                var objectType = obj?.Value<string>("tectonic_object_type") ?? "Something_Is_Wrong";
                switch (objectType)
                {
                    case "warning":
                        IMapObject mapObject;
                        if (this.IsObjV1(obj!))
                        {
                            mapObject = NWSEvent.ParseNWSEvent(obj!, _map.StringResourceObtainer);
                        }
                        else
                        {
                            // Warnings that are not in the first format are split between the UK
                            // parser and the general alert parser.
                            if (UKAlertMapObject.IsUKAlertMapObject(obj!))
                            {
                                mapObject = UKAlertMapObject.ParseWarning(obj!, _map.StringResourceObtainer);
                            }
                            else
                            {
                                mapObject = AlertMapObject.ParseWarning(obj!, _map.StringResourceObtainer);
                            }
                        }

                        mapObjects.Add(mapObject);
                        break;
                    case "special_weather_statement":
                    case "hurricane_local_statement":
                        {
                            var sssmo = SpecialStatementInfo.ParseJsonObject(obj!, _map.StringResourceObtainer);
                            if (sssmo is null)
                            {
                                break;
                            }

                            mapObjects.Add(sssmo);
                            break;
                        }                 
                    case "airmet":
                    case "sigmet":
                        {
                            var awbmo = new AirmetSigmet(obj!);
                            mapObjects.Add(awbmo);
                            break;
                        }
                    case "tfr":
                        {
                            var tfr = new Tfr(obj!);
                            mapObjects.Add(tfr);
                            break;
                        }
                    case "earthquake2":
                        {
                            var mo = new Earthquake(obj!, _map.StringResourceObtainer);
                            mapObjects.Add(mo);
                            break;
                        }
                    case "hurricane":
                    case "hurricane2":
                        {
                            var h = Hurricane.ParseJsonObject(obj!, objectType, _map.StringResourceObtainer);
                            // Hurricanes that did not parse are left out instead of being added
                            // half-filled.
                            if (!h.WasSuccessfullyParsed)
                            {
                                break;
                            }

                            mapObjects.Add(h);
                            break;
                        }
                    case "hurricane3":
                        {
                            var hV3Mo = JsonConvert.DeserializeObject<HurricaneV3>(obj.ToString());
                            mapObjects.Add(hV3Mo);
                            break;
                        }

                    case "historical_hurricane":
                        {
                            var hhMo = JsonConvert.DeserializeObject<HistoricalHurricaneMapObject>(obj.ToString());
                            if (hhMo is null)
                            {
                                break;
                            }

                            mapObjects.Add(hhMo);
                            break;
                        }
                    case "hurricanes_lite_icon":
                        {
                            var hMo = new HurricaneLite(obj!);
                            mapObjects.Add(hMo);
                            break;
                        }
                    case "nws_snow_outlook":
                        {
                            var snowRisk = new SnowOutlook(obj!, _map.StringResourceObtainer);
                            mapObjects.Add(snowRisk);
                            break;
                        }
                    case "nws_spc_outlook":
                        {
                            var spcOutlookMapObject = new SpcOutlook(obj!, _map.StringResourceObtainer);
                            mapObjects.Add(spcOutlookMapObject);
                            break;
                        }
                    case "station":
                        {
                            var mo = PerStationMapObject.ParseJsonObject(obj!, _map.StringResourceObtainer);
                            mo.UiElement = IconFactory.CreatePerStationUiElement(mo.Name);
                            mapObjects.Add(mo);
                            break;
                        }
                    case "wildfire":
                        {
                            var wildfire = new Wildfire(obj!, _map.StringResourceObtainer);
                            mapObjects.Add(wildfire);
                            break;
                        }
                    case "area_of_interest":
                        {
                            var outlook = obj!.ToObject<TropicalOutlookInfo>();
                            outlook!.StringResourceObtainer = _map.StringResourceObtainer;
                            mapObjects.Add(outlook);
                            break;
                        }
                    case "power_outage":
                    case "power_outage_nearby":
                        {
                            var outageInfo = obj!.ToObject<PowerOutageInfo>();
                            outageInfo!.StringResourceObtainer = _map.StringResourceObtainer;
                            // Outage objects without a title or webview URL are skipped, since
                            // there is nothing to show for them.
                            if (string.IsNullOrWhiteSpace(outageInfo.Title) ||
                                string.IsNullOrWhiteSpace(outageInfo.WebviewSourceUrl))
                                break;
                            mapObjects.Add(outageInfo);
                            break;
                        }
                    case "custom_data_overlay":
                        {
                            var customDataOverlayInfo = obj!.ToObject<CustomDataOverlayInfo>();
                            customDataOverlayInfo!.StringResourceObtainer = _map.StringResourceObtainer;
                            if (string.IsNullOrWhiteSpace(customDataOverlayInfo.DetailsTitle)) break;
                            mapObjects.Add(customDataOverlayInfo);
                            break;
                        }
                    case "photo":
                        {
                            var pmo =  JsonConvert.DeserializeObject<PhotoObjectMapObject>(obj.ToString());
                            pmo!.StringResourceObtainer = _map.StringResourceObtainer;
                            mapObjects.Add(pmo);
                            break;
                        }
                    case "user_photo":
                        {
                            var upmo = JsonConvert.DeserializeObject<UserPhotoObjectMapObject>(obj.ToString());
                            upmo!.StringResourceObtainer = _map.StringResourceObtainer;
                            mapObjects.Add(upmo);
                            break;
                        }
                    case "avalanche":
                        {
                            var avmo = JsonConvert.DeserializeObject<AvalancheMapObject>(obj.ToString());
                            mapObjects.Add(avmo);
                            break;
                        }
                    case "live_stream":
                        {
                            var svmo = JsonConvert.DeserializeObject<StormChaserVideoMO>(obj.ToString());
                            mapObjects.Add(svmo);
                            break;
                        }
                    case "streamology2":
                        {
                            var cameraStreamMO = JsonConvert.DeserializeObject<CameraStreamMO>(obj.ToString());

                            // Camera streams are wrapped in a container flagged as coming from a
                            // map touch.
                            var cameraStreamContainerMO = new CameraStreamContainerMO
                            {
                                StreamologyInformation = this.ConvertCameraStreamMOToStreamologyInformation(cameraStreamMO),
                                IsMapTouchSource = true,
                            };

                            mapObjects.Add(cameraStreamContainerMO);
                            break;
                        }
                    case "weather_data_sample":
                        {
                            var wds = JsonConvert.DeserializeObject<WeatherDataSample>(obj.ToString());
                            if (wds is null)
                            {
                                break;
                            }

                            mapObjects.Add(wds);
                            break;
                        }
                    case "road_forecast":
                        {
                            var wrf = JsonConvert.DeserializeObject<RoadForecastMapObject>(obj.ToString());
                            mapObjects.Add(wrf);
                            break;
                        }
                    case "mesoscale_discussion":
                        {
                            var msmo = JsonConvert.DeserializeObject<MesoscaleMapObject>(obj.ToString());
                            mapObjects.Add(msmo);
                            break;
                        }
                    case "metnotes":
                        {
                            var mnmo = JsonConvert.DeserializeObject<MeteorologyNoteMapObject>(obj.ToString());
                            mapObjects.Add(mnmo);
                            break;
                        }
                    // ============================================================
                    // Ignored message types
                    case "Something_Is_Wrong":
                        this.Logger?.LogWarning("ParseMapObjects received an object with missing tectonic_object_type {jObj}", obj);
                        break;
                    case "hotspot":
                        break;
                    case "aqi_shape":
                        break; // Air Quality Index
                    case "fault_zone":
                        break;
                    case "wind_data_sample":
                        break;
                    case "plate_interface":
                        break; // Plate Interface
                    case "metar":
                        break; // Metar
                    case "total_eclipse":
                        break; // No Known Server Support
                    case "hail":
                        break; // No Known Server Support
                    // ============================================================
                    default:
                        var message =
                            $"{nameof(ParseMapObjects)} firing on {eventType} with unknown tectonic_object_type: '{objectType}' => look at {nameof(MapDelegate)}.{nameof(ParseMapObjects)} ~line 710 ";
                        this.Logger?.Log(message, LogLevel.Warning);

                        break;
                }
            }
        }
        catch (Exception ex)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
            
            var newE = new Exception($"{nameof(MapDelegate)}.{nameof(ParseMapObjects)} Failed", ex);
        }
    }

    private CameraStreamologyInformation ConvertCameraStreamMOToStreamologyInformation(CameraStreamMO cameraStream)
    {
        return new CameraStreamologyInformation
        {
            Name = cameraStream.Name,
            Title = cameraStream.Title,
            Slug = cameraStream.Slug,
            Thumbnail = cameraStream.Thumbnail,
            UrlLive = cameraStream.UrlLive,
            UrlDVR = cameraStream.UrlDVR,
            Tags = cameraStream.Tags,
            Status = cameraStream.Status,
            Archive = cameraStream.Archive,
        };
    }

    #endregion

    #region Operators

    // Left out of the build: the TectonicWinRT projection has no DataCollection on TectonicMap and
    // no MapObjectsCollectionValues type, and nothing applies this operator.
#if TECTONIC_DATA_COLLECTION
    /// <summary>
    /// Adding a values collection replaces the control's DataCollection wholesale and returns the
    /// same delegate, so += works.
    /// </summary>
    public static MapDelegate operator +(MapDelegate mdel, MapObjectsCollectionValues mcollIn)
    {
        var mcoll = mcollIn;
        mdel._tectonicMapControl.DataCollection = mcoll;
        return mdel;
    }
#endif

    #endregion
}

public partial class MapDelegate
{
    // Localized text sections the hover texts read; they are properties of Localized, not namespaces.
    private static Mousehover.SpcoutlookResources Spcoutlook => Localized.Tectonicwinui.Mapdelegate.Mousehover.Spcoutlook;
    private static Mousehover.RoadforecastResources Roadforecast => Localized.Tectonicwinui.Mapdelegate.Mousehover.Roadforecast;
    private static Mousehover.HailResources Hail => Localized.Tectonicwinui.Mapdelegate.Mousehover.Hail;
    private static Mousehover.SmokeResources Smoke => Localized.Tectonicwinui.Mapdelegate.Mousehover.Smoke;
    private static Mousehover.AqiResources Aqi => Localized.Tectonicwinui.Mapdelegate.Mousehover.Aqi;
    private static Mousehover.EclipseResources Eclipse => Localized.Tectonicwinui.Mapdelegate.Mousehover.Eclipse;
    private static Mousehover.InspectorResources Inspector => Localized.Tectonicwinui.Mapdelegate.Mousehover.Inspector;
    private static Mousehover.TimeofarrivalResources Timeofarrival => Localized.Tectonicwinui.Mapdelegate.Mousehover.Timeofarrival;
    private static Localized.PresentationResources.StringsupportResources Stringsupport => Localized.Presentation.Stringsupport;

    #region Overlays

    #region Tooltip

    private bool _isTooltipOpen;
    public bool IsTooltipOpen
    {
        get => _isTooltipOpen;
        set => this.RaiseAndSetIfChanged(ref _isTooltipOpen, value);
    }
    
    private string _tooltipTitle = "";
    public string TooltipTitle
    {
        get => _tooltipTitle;
        set => this.RaiseAndSetIfChanged(ref _tooltipTitle, value);
    }
    
    private Visibility _tooltipTitleVisibility = Visibility.Collapsed;
    public Visibility TooltipTitleVisibility
    {
        get => _tooltipTitleVisibility;
        set => this.RaiseAndSetIfChanged(ref _tooltipTitleVisibility, value);
    }

    private string _tooltipSubtitle = "";
    public string TooltipSubtitle
    {
        get => _tooltipSubtitle;
        set => this.RaiseAndSetIfChanged(ref _tooltipSubtitle, value);
    }
    
    private Visibility _tooltipSubtitleVisibility = Visibility.Collapsed;
    public Visibility TooltipSubtitleVisibility
    {
        get => _tooltipSubtitleVisibility;
        set => this.RaiseAndSetIfChanged(ref _tooltipSubtitleVisibility, value);
    }
    
    private Brush _swatchBrush = new SolidColorBrush(4278190080L.LongToColor());
    public Brush TooltipSwatchBrush
    {
        get => this._swatchBrush;
        set => this.RaiseAndSetIfChanged(ref _swatchBrush, value);

    }
    
    private Visibility _swatchVisibile = Visibility.Collapsed;
    public Visibility TooltipSwatchVisibility
    {
        get => this._swatchVisibile;
        set => this.RaiseAndSetIfChanged(ref _swatchVisibile, value);
    }

    #endregion


    #region Inspector

    private string _inspText = string.Empty;
    public string InspectorText
    {
        get => _inspText;
        set
        {
            this.RaisePropertyChanging();
            this._inspText = value;
            this.RaisePropertyChanged();
        }
    }
    
    private Brush _inspSwatchBrush = new SolidColorBrush(0L.LongToColor());
    public Brush InspectorSwatchBrush
    {
        get => this._inspSwatchBrush;
        set => this.RaiseAndSetIfChanged(ref _inspSwatchBrush, value);
    }

    #endregion

    #endregion

    #region Properties

    private bool _isTectonicReady;

    public bool IsTectonicReady
    {
        get => this._isTectonicReady;
        set => this.RaiseAndSetIfChanged(ref _isTectonicReady, value);
    }

    private bool _isTectonicLoaded;

    public bool IsTectonicLoaded
    {
        get => this._isTectonicLoaded;
        set => this.RaiseAndSetIfChanged(ref _isTectonicLoaded, value);
    }

    private bool _isBusy;

    public bool IsBusy
    {
        get => this._isBusy;
        set => this.RaiseAndSetIfChanged(ref _isBusy, value);
    }

    private bool _suppressTooltips;

    public bool SuppressTooltips
    {
        get => _suppressTooltips;
        set => this.RaiseAndSetIfChanged(ref _suppressTooltips, value);
    }

    #endregion

    #region MousceHover Processing

    /// <summary>
    /// Returns true when the event is considered handled so the raw-JSON path is skipped. Events
    /// stamped with another delegate's id are claimed if tooltips are suppressed or the item is a
    /// UK alert; otherwise the item is left to the raw-JSON path.
    /// </summary>
    private bool ProcessMouseHoveredV2(TectonicGraphicEvent geo)
    {
        var mapObjects = geo.mapObjects;
        this.Logger?.Log("GraphicsMouseHovered fired; TectonicMapObjectData = " + geo.jsonPayloadRaw, LogLevel.Trace);

        var ret = false;
        foreach (var item in mapObjects)
        {
            if (geo.delgateId == _myId)
            {
                if (item is WeatherDataSample { SampleValueExtant: true } wds)
                {
                    if (wds.SampleValueExtant)
                    {
                        this.UpdateForInspector(wds);
                    }
                    ret = true;
                }
                else
                {
                    switch (item)
                    {
                        case MesoscaleMapObject mmo:
                            this.UpdateForMesoscale(mmo);
                            break;
                        case MeteorologyNoteMapObject mnmo:
                            this.UpdateForMeteorologyNote(mnmo);
                            break;
                    }
                }
            }
            else if (this.SuppressTooltips)
            {
                ret = true;
            }
            else
            {
                if (item is UKAlertMapObject)
                {
                    ret = true;
                }
            }
        }

        return ret;
    }

    private void ProcessMouseHovered(string rawJson)
    {
        try
        {
            if (!string.IsNullOrWhiteSpace(rawJson) || rawJson.Equals("[]"))
            {
                if (!this.SuppressTooltips)
                {
                    this.Logger?.Log("GraphicsMouseHovered fired; TectonicMapObjectData = " + rawJson, LogLevel.Trace);

                    var itemZ = new MouseHoverList();
                    List<SpcOutlookMouseHoverInformation> spcItems;
                    {
                        try
                        {
                            itemZ = this.DeserializeMouseHoverList(rawJson);
                        }
                        catch (JsonSerializationException)
                        {
                            var message = "ProcessMouseHovered rawJson deserialization failed || Info: rawJson = " + rawJson;
                            this.Logger?.Log(new Exception(message));
                            if (Debugger.IsAttached)
                            {
                                Debugger.Break();
                            }
                        }

                        // SPC items are resolved together first; if they yield a tooltip the rest
                        // of the list is ignored, otherwise they are removed before the per-type
                        // switch.
                        spcItems = itemZ.OfType<SpcOutlookMouseHoverInformation>().ToList();
                        if (spcItems.Count > 0)
                        {
                            if (this.TryUpdateForSPCOutlook(spcItems))
                            {
                                return;
                            }

                            var flatItems = new MouseHoverList();
                            flatItems.AddRange(itemZ.Where(item => item is not SpcOutlookMouseHoverInformation));
                            itemZ = flatItems;
                        }
                    }

                    foreach (var item in itemZ)
                    {
                        switch (item.ObjectTypeName.ToLowerInvariant())
                        {
                            case "smoke":
                                this.UpdateSmokeHazardInfo(item);
                                break;
                            case "aqi_shape":
                                this.UpdateAqiInfo(item, true);
                                break;
                            case "hail":
                                this.UpdateForHail(item);
                                break;
                            case "time_of_arrival":
                                this.UpdateWindSpeedForecast(item);
                                break;
                            case "road_forecast":
                                this.UpdateForRoadForecast(item);
                                break;
                            case "custom_data_overlay":
                            case "spaghetti_plot":
                                this.UpdateForCustomDataOverlay(item);
                                break;
                            case "nws_spc_outlook":
                                this.UpdateForSpcOutlook(item);
                                break;
                            case "nws_snow_outlook":
                                this.UpdateForSnowOutlook(item);
                                break;
                            case "total_eclipse":
                                this.UpdateForEclipse(item);
                                break;
                            case "plate_interface":
                                break;
                            case "weather_data_sample":
                                break;
                            case "fault_zone":
                                break;
                            case "warning":
                                break;
                            case "special_weather_statement":// There can be more than one item being hovered on the map, e.g. 2 hurricanes, so there could
                                break;                      // be more than one item in this list for SpecialStatement
                            case "metnotes": // These are handled with a mapObject
                                break;
                            default:
                                var msg =
                                    $"Hover Item, not shown || Info: rawJson = {rawJson}, GroupTitle = {item.GroupTitle ?? "null"}, ObjectTitle = {item.ObjectTitle ?? "null"}, ObjectTypeName = {item.ObjectTypeName ?? "null"}";
                                this.Logger?.Log(msg, LogLevel.Error);
                                break;
                        }

                        // Smoke and AQI items are updated a second time after the switch; the AQI
                        // compare here ignores case while the smoke compare does not.
                        if (item.ObjectTypeName == "smoke")
                        {
                            this.UpdateSmokeHazardInfo(item);
                        }
                        else if (item.ObjectTypeName.Equals("aqi_shape", StringComparison.OrdinalIgnoreCase))
                        {
                            this.UpdateAqiInfo(item);
                        }
                    }
                }
                else
                {
                    this.HideTooltip();
                }
            }
            else
            {
                this.HideTooltip();
            }
        }
        catch (Exception ex)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }

            this.Logger?.LogException(ex);
        }
    }

    /// <summary>
    /// Objects whose type starts with "spc2" become SPC hover items, others generic ones;
    /// non-object array entries and null conversions are skipped.
    /// </summary>
    private MouseHoverList DeserializeMouseHoverList(string rawJson)
    {
        var items = new MouseHoverList();
        var hoverArray = JArray.Parse(rawJson);
        foreach (var hoverObject in hoverArray.OfType<JObject>())
        {
            var objectTypeName = hoverObject.Value<string>("tectonic_object_type")
                                 ?? hoverObject.Value<string>("object_type");
            var item = objectTypeName?.StartsWith("spc2", StringComparison.OrdinalIgnoreCase) == true
                ? hoverObject.ToObject<SpcOutlookMouseHoverInformation>()
                : hoverObject.ToObject<MouseHoverInformation>();
            if (item != null)
            {
                items.Add(item);
            }
        }

        return items;
    }

    private bool ProcessForSpc(JObject obj, out MouseHoverInformation? spcItem)
    {
        spcItem = null;
        var ret = false;
        var objectTypeName = obj.Value<string>("tectonic_object_type")
                             ?? obj.Value<string>("object_type");

        if (objectTypeName?.StartsWith("spc2", StringComparison.OrdinalIgnoreCase) == true)
        {
            spcItem = obj.ToObject<SpcOutlookMouseHoverInformation>();
            ret = true;
        }

        return ret;
    }

    private void UpdateForSPCOutlook(SpcOutlookMouseHoverInformation? item)
    {
        if (item is not null
            && this.TryUpdateForSPCOutlook(new[] { item }))
        {
            return;
        }

        this.HideTooltip();
    }
    
    private bool TryUpdateForSPCOutlook(IEnumerable<SpcOutlookMouseHoverInformation> items)
    {
        var hoverAlert = this.GetSpcOutlookHoverAlert(items);
        if (hoverAlert is null)
        {
            return false;
        }

        this.UpdateTooltip(hoverAlert.Title, hoverAlert.Subtitle, hoverAlert.SwatchColor);
        return true;
    }
    
    /// <summary>
    /// Prefers the first non-CIG item that yields a title; a CIG item of the same type and day is
    /// folded into that title. With no parent, a lone CIG item gets its own title; otherwise null.
    /// </summary>
    private SpcOutlookHoverAlert? GetSpcOutlookHoverAlert(IEnumerable<SpcOutlookMouseHoverInformation> items)
    {
        var hoverItems = items.Where(item => item != null).ToList();
        var parent = hoverItems
            .Select(item => new { Item = item, Title = this.GetSpcOutlookParentTitle(item) })
            .FirstOrDefault(item => !string.IsNullOrWhiteSpace(item.Title));
        
        if (parent is not null)
        {
            var riskTitle = parent.Title;
            var cigItem = hoverItems.FirstOrDefault(
                item => IsSpcOutlookCigItem(item) && IsSameSpcOutlookContext(parent.Item, item));
            if (cigItem is not null)
            {
                riskTitle = FormatSpcOutlookResource(
                    Spcoutlook.TitleWithCigFormat,
                    ("riskTitle", riskTitle!),
                    ("cigLabel", GetSpcOutlookLabel(cigItem)));
            }

            return new SpcOutlookHoverAlert(
                riskTitle,
                GetSpcOutlookSubtitle(parent.Item),
                GetSpcOutlookSwatchColor(parent.Item));
        }

        var cigOnly = hoverItems.FirstOrDefault(IsSpcOutlookCigItem);
        if (cigOnly is null)
        {
            return null;
        }

        var cigTitle = GetStandaloneSpcOutlookCigTitle(cigOnly);
        return string.IsNullOrWhiteSpace(cigTitle)
            ? null
            : new SpcOutlookHoverAlert(cigTitle, GetSpcOutlookSubtitle(cigOnly), GetSpcOutlookSwatchColor(cigOnly));
    }

    private string? GetSpcOutlookParentTitle(SpcOutlookMouseHoverInformation item)
    {
        if (IsSpcOutlookCigItem(item))
        {
            return null;
        }

        var label = GetSpcOutlookLabel(item);
        return GetSpcOutlookType(item) switch
        {
            SpcOutlookHoverType.Categorical => GetSpcCategoricalRiskTitle(label),
            SpcOutlookHoverType.Hail => TryGetSpcOutlookRiskPercent(label, out var hailPercent)
                ? FormatSpcOutlookResource(Spcoutlook.PercentHailFormat, ("percent", hailPercent.ToString(CultureInfo.CurrentCulture)))
                : null,
            SpcOutlookHoverType.Tornado => TryGetSpcOutlookRiskPercent(label, out var tornadoPercent)
                ? FormatSpcOutlookResource(Spcoutlook.PercentTornadoFormat, ("percent", tornadoPercent.ToString(CultureInfo.CurrentCulture)))
                : null,
            SpcOutlookHoverType.Wind => TryGetSpcOutlookRiskPercent(label, out var windPercent)
                ? FormatSpcOutlookResource(Spcoutlook.PercentWindFormat, ("percent", windPercent.ToString(CultureInfo.CurrentCulture)))
                : null,
            SpcOutlookHoverType.Probabilistic => GetSpcProbabilisticRiskTitle(item),
            _ => null,
        };
    }

    private string? GetStandaloneSpcOutlookCigTitle(SpcOutlookMouseHoverInformation item)
    {
        var label = GetSpcOutlookLabel(item);
        return GetSpcOutlookType(item) switch
        {
            SpcOutlookHoverType.Hail => FormatSpcOutlookResource(Spcoutlook.CigHailFormat, ("cigLabel", label)),
            SpcOutlookHoverType.Tornado => FormatSpcOutlookResource(
                Spcoutlook.CigTornadoFormat,
                ("cigLabel", label)),
            SpcOutlookHoverType.Wind => FormatSpcOutlookResource(Spcoutlook.CigWindFormat, ("cigLabel", label)),
            _ => null,
        };
    }

    /// <summary>
    /// Same hazard type is required; a blank day on either side is treated as matching any day.
    /// </summary>
    private static bool IsSameSpcOutlookContext(SpcOutlookMouseHoverInformation parent,
        SpcOutlookMouseHoverInformation possibleCig)
    {
        var parentType = GetSpcOutlookType(parent);
        var otherType = GetSpcOutlookType(possibleCig);
        var parentDay = GetSpcOutlookDay(parent);
        var otherDay = GetSpcOutlookDay(possibleCig);

        return parentType == otherType
               && (string.IsNullOrWhiteSpace(parentDay)
                   || string.IsNullOrWhiteSpace(otherDay)
                   || parentDay == otherDay);
    }

    private static bool IsSpcOutlookCigItem(SpcOutlookMouseHoverInformation item)
    {
        return GetSpcOutlookLabel(item).StartsWith("CIG", StringComparison.OrdinalIgnoreCase);
    }

    private static string GetSpcOutlookLabel(SpcOutlookMouseHoverInformation item)
    {
        return item.Label?.Trim() ?? item.Category?.Trim() ?? string.Empty;
    }

    /// <summary>
    /// SpcType wins when recognized; otherwise the type is taken from the prefix after "spc2_" in
    /// the object type name, e.g. "spc2_hail_day1" gives Hail.
    /// </summary>
    private static SpcOutlookHoverType GetSpcOutlookType(SpcOutlookMouseHoverInformation item)
    {
        var spcType = item.SpcType?.Trim().ToLowerInvariant();
        var parsedType = spcType switch
        {
            "cat" or "categorical" => SpcOutlookHoverType.Categorical,
            "hail" => SpcOutlookHoverType.Hail,
            "torn" or "tornado" => SpcOutlookHoverType.Tornado,
            "wind" => SpcOutlookHoverType.Wind,
            "prob" => SpcOutlookHoverType.Probabilistic,
            _ => SpcOutlookHoverType.Unknown,
        };

        if (parsedType != SpcOutlookHoverType.Unknown)
        {
            return parsedType;
        }

        var objectType = item.ObjectTypeName?.Trim().ToLowerInvariant();
        if (string.IsNullOrWhiteSpace(objectType) || !objectType.StartsWith("spc2_"))
        {
            return SpcOutlookHoverType.Unknown;
        }

        var suffix = objectType["spc2_".Length..];
        return suffix switch
        {
            _ when suffix.StartsWith("cat") => SpcOutlookHoverType.Categorical,
            _ when suffix.StartsWith("hail") => SpcOutlookHoverType.Hail,
            _ when suffix.StartsWith("torn") => SpcOutlookHoverType.Tornado,
            _ when suffix.StartsWith("wind") => SpcOutlookHoverType.Wind,
            _ when suffix.StartsWith("prob") => SpcOutlookHoverType.Probabilistic,
            _ => SpcOutlookHoverType.Unknown,
        };
    }

    private static string? GetSpcProbabilisticRiskTitle(SpcOutlookMouseHoverInformation item)
    {
        var label = GetSpcOutlookLabel(item);
        if (TryGetSpcOutlookRiskPercent(label, out var percent))
        {
            return FormatSpcOutlookResource(Spcoutlook.PercentAnySevereRiskFormat, ("percent", percent.ToString(CultureInfo.CurrentCulture)));
        }

        var category = item.Category?.Trim();
        return string.IsNullOrWhiteSpace(category) ? null : category;
    }

    private static string GetSpcCategoricalRiskTitle(string label)
    {
        return label.ToUpperInvariant() switch
        {
            "TSTM" => Spcoutlook.CategoricalGeneral,
            "MRGL" => Spcoutlook.CategoricalMarginal,
            "SLGT" => Spcoutlook.CategoricalSlight,
            "ENH" => Spcoutlook.CategoricalEnhanced,
            "MDT" => Spcoutlook.CategoricalModerate,
            "HIGH" => Spcoutlook.CategoricalHigh,
            _ => label,
        };
    }

    /// <summary>
    /// Accepts an optional trailing "%", tries invariant then current culture, and treats fractions
    /// as ratios: "0.15" gives 15, "30%" gives 30, "2.5" gives 3 (midpoint away from zero). NaN and
    /// infinity are rejected.
    /// </summary>
    private static bool TryGetSpcOutlookRiskPercent(string label, out int percent)
    {
        percent = 0;

        var adjusted = label.Trim();
        if (adjusted.EndsWith("%", StringComparison.Ordinal))
        {
            adjusted = adjusted[..^1];
        }

        if (!double.TryParse(adjusted, NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
            && !double.TryParse(adjusted, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
        {
            return false;
        }

        if (double.IsNaN(value) || double.IsInfinity(value))
        {
            return false;
        }

        if (value is > 0 and < 1)
        {
            value *= 100;
        }

        percent = (int)Math.Round(value, MidpointRounding.AwayFromZero);
        return true;
    }

    /// <summary>
    /// Order: hex string, then fill color, then stroke color; zero for both longs means no swatch.
    /// </summary>
    private static Windows.UI.Color? GetSpcOutlookSwatchColor(SpcOutlookMouseHoverInformation item)
    {
        if (TryGetHexColor(item.ColorString, out var colorString))
        {
            return colorString;
        }

        if (item.FillColorLong != 0)
        {
            return item.FillColorLong.LongToColor().SetOpacity(100);
        }

        return item.StrokeColorLong != 0
            ? item.StrokeColorLong.LongToColor().SetOpacity(100)
            : null;
    }

    // Converts the hex string received from the server with tolerent null/empty property handling.
    // This converter assumes that any invalid object.ColorString means an bad or 'null'-equivelant object that
    // we're safe to simply ignore.
    private static bool TryGetHexColor(string? colorString, out Windows.UI.Color color)
    {
        color = Colors.Transparent;
        var trimmed = colorString?.Trim().TrimStart('#');
        // Only 6 or 8 hex digits after an optional leading '#' are accepted; anything else leaves
        // the color transparent and returns false.
        if (string.IsNullOrWhiteSpace(trimmed)
            || (trimmed.Length != 6 && trimmed.Length != 8)
            || trimmed.Any(character => !Uri.IsHexDigit(character)))
        {
            return false;
        }

        color = trimmed.GetColorFromHexString().SetOpacity(100);
        return true;
    }

    private static Windows.UI.Color SwatchColorOrFallback(string? colorString, Windows.UI.Color fallback)
    {
        return TryGetHexColor(colorString, out var color)
            ? color
            : fallback.SetOpacity(100);
    }

    private static string GetSpcOutlookSubtitle(SpcOutlookMouseHoverInformation item)
    {
        return FormatSpcOutlookResource(
            Spcoutlook.SubtitleFormat,
            ("day", GetSpcOutlookDay(item)));
    }

    /// <summary>
    /// Replaces named placeholders like {percent} by plain ordinal text substitution, so braces in
    /// the resource are not treated as composite-format slots.
    /// </summary>
    private static string FormatSpcOutlookResource(string format,
        params (string Name, string Value)[] replacements)
    {
        foreach (var replacement in replacements)
        {
            format = format.Replace("{" + replacement.Name + "}", replacement.Value, StringComparison.Ordinal);
        }

        return format;
    }

    private static string GetSpcOutlookDay(SpcOutlookMouseHoverInformation item)
    {
        if (!string.IsNullOrWhiteSpace(item.SpcDay))
        {
            return item.SpcDay.Trim();
        }

        var objectType = item.ObjectTypeName?.ToLowerInvariant();
        if (string.IsNullOrWhiteSpace(objectType) || !objectType.StartsWith("spc2_"))
        {
            return string.Empty;
        }

        var suffix = objectType["spc2_".Length..];
        if (string.IsNullOrEmpty(suffix))
        {
            return string.Empty;
        }

        // Falls back to the trailing digits of the type suffix, e.g. "spc2_cat_day12" gives "12";
        // no trailing digits gives an empty day.
        var digitCount = 0;
        for (var i = suffix.Length - 1; i >= 0 && char.IsDigit(suffix[i]); i--)
        {
            digitCount++;
        }

        return digitCount > 0 ? suffix[^digitCount..] : string.Empty;
    }

    private enum SpcOutlookHoverType
    {
        Unknown,
        Categorical,
        Hail,
        Tornado,
        Wind,
        Probabilistic,
    }

    private sealed record SpcOutlookHoverAlert(string? Title, string? Subtitle, Windows.UI.Color? SwatchColor);

    // Shows the tooltip popup
    private void UpdateTooltip(string title, string subtitle, Windows.UI.Color? hoverSwatchColor = null)
    {
        // Set the text properties
        TooltipTitle = title;
        TooltipSubtitle = subtitle;

        // Configure the swatch
        TooltipSwatchBrush = hoverSwatchColor is null ? new SolidColorBrush(Colors.Black)
            : new SolidColorBrush(hoverSwatchColor.Value);

        TooltipSwatchVisibility = hoverSwatchColor is null ? Visibility.Collapsed : Visibility.Visible;

        // Show tooltip
        this.IsTooltipOpen = true;
        
        LoggingExtensions._logger?.Log("ToolTip has data", LogLevel.Information );
    }

    /// <summary>
    /// Non-inspectable animations show the notice with a transparent swatch; otherwise the palette
    /// span's end color and the formatted value are shown.
    /// </summary>
    private void UpdateForInspector(WeatherDataSample weatherDataSample)
    {
        var displayColor = weatherDataSample.SamplePaletteSpan.EndColorArgb.GetColorFromHexString().SetOpacity(100);
        if (!SupportInspector())
        {
            this.InspectorSwatchBrush = new SolidColorBrush(Colors.Transparent);
            this.InspectorText = this.InspectorCurrentlySupportTranslated;
            return;
        }

        var message = AdjustAsNeeded(weatherDataSample);
        this.InspectorSwatchBrush = new SolidColorBrush(displayColor);
        this.InspectorText = message;
    }

    private string AdjustAsNeeded(WeatherDataSample weatherDataSample)
    {
        var message = $"{this.FormattedValue(weatherDataSample.SampleValueDecoded)} {this.FormattedUnits(weatherDataSample.Unit)}";
        if (this._tectonicSettings.AnimationType == AnimationType.PerStation)
        {
            switch (this._tectonicSettings.SelectedStationProduct)
            {
                case PerStationProductType.storm_rel_vel:
                case PerStationProductType.sw:
                case PerStationProductType.vel_ps:
                    if (weatherDataSample.Unit.Equals("knots", StringComparison.OrdinalIgnoreCase))
                    {
                        var isMetric = this._tectonicSettings.MeasurementSystem == MeasurementSystemType.Metric;
                        var value = weatherDataSample.SampleValueDecoded;
                        // Velocities above 100 knots in magnitude are shown as range folded
                        // instead of converted.
                        if (Math.Abs(value) > 100)
                        {
                            message = "Range Folded";
                        }
                        else
                        {
                            // Knots convert by 0.514444 to m/s or 1.15078 to mph; e.g. 50 kt shows
                            // "25.7 m/s" or "57.5 mph".
                            var newValue = isMetric ? value * .514444 : value * 1.15078;
                            var newUnits = isMetric ? "m/s" : "mph";
                            message = $"{newValue:0.0} {newUnits}";
                        }
                    }

                    break;
            }
        }

        return message;
    }

    /// <summary>
    /// Hydro products show a class label, so no unit is appended.
    /// </summary>
    private object FormattedUnits(string unit)
    {
        if (this._tectonicSettings.SelectedStationProduct
            is PerStationProductType.hydro_class or PerStationProductType.hydro_class_hybrid)
        {
            return "";
        }

        var ret = unit.ToLower() switch
        {
            "inches_per_hour" => this._tectonicSettings.MeasurementSystem == MeasurementSystemType.Imperial
                ? "in/h"
                : this._tectonicSettings.MeasurementSystem == MeasurementSystemType.Metric
                    ? "mm/h"
                    : unit,
            "inches" => this._tectonicSettings.MeasurementSystem == MeasurementSystemType.Metric
                ? "mm"
                : unit,
            "kilogram_per_square_meter" => "kg/m²",
            "kilofeet" => this._tectonicSettings.MeasurementSystem == MeasurementSystemType.Imperial
                ? "kft"
                : this._tectonicSettings.MeasurementSystem == MeasurementSystemType.Metric
                    ? "km"
                    : unit,
            _ => unit,
        };

        return ret;
    }

    /// <summary>
    /// Metric values for inch-based products are multiplied by 25.4, e.g. 1.2 in gives "30"; storm
    /// motion in metric multiplies by 0.3048.
    /// </summary>
    private string FormattedValue(float rawValue)
    {
        var newValue = this._tectonicSettings.SelectedStationProduct switch
        {
            PerStationProductType.diff_ref => $"{rawValue:0.0}",
            PerStationProductType.ref_ps => $"{rawValue:0.0}",
            PerStationProductType.vel_ps => $"{rawValue:0.0}",
            PerStationProductType.storm_rel_vel => $"{rawValue:0.0}",
            PerStationProductType.sw => $"{rawValue:0.0}",
            PerStationProductType.comp_ref => $"{rawValue:0.0}",
            PerStationProductType.corr_coeff => $"{rawValue:0.000}",
            PerStationProductType.accum_array when this._tectonicSettings.MeasurementSystem ==
                                                          MeasurementSystemType.Imperial => $"{rawValue:0.00}",
            PerStationProductType.accum_array when this._tectonicSettings.MeasurementSystem ==
                                                          MeasurementSystemType.Metric => $"{rawValue * 25.4:0}",
            PerStationProductType.accum_storm when this._tectonicSettings.MeasurementSystem ==
                                                    MeasurementSystemType.Imperial => $"{rawValue:0.00}",
            PerStationProductType.accum_storm when this._tectonicSettings.MeasurementSystem ==
                                                    MeasurementSystemType.Metric => $"{rawValue * 25.4:0}",
            PerStationProductType.precip_rate when this._tectonicSettings.MeasurementSystem ==
                                                                   MeasurementSystemType.Imperial =>
                $"{rawValue:0.00}",
            PerStationProductType.precip_rate when this._tectonicSettings.MeasurementSystem ==
                                                                   MeasurementSystemType.Metric => $"{rawValue * 25.4:0}",
            PerStationProductType.vil => $"{rawValue:0.0}",
            PerStationProductType.hydro_class => this.GetHydroLabel(rawValue),
            PerStationProductType.hydro_class_hybrid => this.GetHydroLabel(rawValue),
            PerStationProductType.echotops when this._tectonicSettings.MeasurementSystem ==
                                                             MeasurementSystemType.Imperial => $"{rawValue:0}",
            PerStationProductType.echotops when this._tectonicSettings.MeasurementSystem ==
                                                             MeasurementSystemType.Metric =>
                $"{rawValue * 0.3048:0}",
            _ => $"{rawValue:0}",
        };
        return newValue;
    }

    private string GetHydroLabel(float rawValue)
    {
        // Raw values map by tens: 10 gives index 0, 20 gives 1; the cast truncates first, so 29.9
        // still gives 1. Undefined indexes fall back to 12.
        var indexer = (int)rawValue;
        indexer = indexer / 10 - 1;
        var ret = (HydroClassType)(Enum.IsDefined(typeof(HydroClassType), indexer) ? indexer : 12);

        var label = ret switch
                    {
                        HydroClassType.biological => "Biological",
                        HydroClassType.anomalous => "Ground Clutter",
                        HydroClassType.ice => "Ice Crystal",
                        HydroClassType.dry_snow => "Dry Snow",
                        HydroClassType.wet_snow => "Wet Snow",
                        HydroClassType.light_moderate_rain => "Light-Mod Rain",
                        HydroClassType.heavy_rain => "Heavy Rain",
                        HydroClassType.big_rain => "Big Drops",
                        HydroClassType.graupel => "Graupel",
                        HydroClassType.hail_poss_rain => "Hail/Rain",
                        HydroClassType.large_hail => "Large Hail",
                        HydroClassType.giant_hail => "Giant Hail",
                        HydroClassType.unknown => "Unknown",
                        _ => "N/A",
                    };

        return label;
    }

    private string SetTransparency(string argb, int percent)
    {
        var ret = argb;

        var we = ret.Length;

        return ret;
    }

    private void HideTooltip()
    {
        this.IsTooltipOpen = false;
    }

    private void UpdateHoverForGeneric(MouseHoverInformation? item)
    {
        var info = item;

        if (info != null)
        {
            var title = info.Title ?? info.DisplayLabel ?? info.GroupTitle ?? info.Headline
                        ?? info.Properties?.Headline ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(title))
            {
                this.UpdateTooltip(info.Title ?? info.DisplayLabel ?? info.GroupTitle ?? info.Headline
                                   ?? info.Properties?.Headline ?? "Unknown", info.Description,
                    info.HoverSwatchColor.LongToColor());
                return;
            }
        }

        HideTooltip();
    }
    
    private void UpdateForCustomDataOverlay(MouseHoverInformation? item)
    {
        if (item is not null)
        {
            var title = item.HoverTitle ?? item.DisplayLabel;
            var text = item.HoverText ?? item.Title;

            if (!string.IsNullOrWhiteSpace(title) || !string.IsNullOrWhiteSpace(text))
            {
                this.UpdateTooltip(title, text);
                return;
            }
        }
        
        this.HideTooltip();
    }

    private void UpdateForRoadForecast(MouseHoverInformation? item)
    {
        var subtitle = Roadforecast.RoadWeather;
        // A blank or "dry" road tag hides the tooltip; unknown tags show an empty title.
        if (item is not null && !string.IsNullOrWhiteSpace(item.ForecastTag) &&
            !item.ForecastTag.Equals("dry", StringComparison.OrdinalIgnoreCase))
        {
            var title = TranslateRoadTag(item.ForecastTag);
            this.UpdateTooltip(title, subtitle);
        }
        else
        {
            this.HideTooltip();
        }
    }

    private static string TranslateRoadTag(string tag)
    {
        return tag.ToLower() switch
            {
                "wet_active_radar" => Roadforecast.WetPatches,
                "wet_snow" => Roadforecast.WetWithSnow,
                "wet_melt" => Roadforecast.WetPatchesMeltingSnow,
                "wet_rain" => Roadforecast.WetWithRain,
                "wet_previous_rain" => Roadforecast.WetPatchesFromPreviousRain,
                "mixed_freezing_rain" => Roadforecast.FreezingRain,
                "mixed_snow" => Roadforecast.SlushyPatches,
                "mixed_melt" => Roadforecast.SlushyPatchesMeltingSnow,
                "frozen_snow" => Roadforecast.FrozenFromSnow,
                "frozen_previous_precip" => Roadforecast.FrozenPatchesFromPreviousSnow,
                "frozen_blkice" => Roadforecast.FrozenPatchesBlackIce,
                _ => ""
            };
    }

    private void UpdateWindSpeedForecast(MouseHoverInformation? item)
    {
        if (item != null)
        {
            var subtitle = Timeofarrival.WindSpeed;
            this.UpdateTooltip(item.StormWindLabel,
                subtitle + " >= " + (this._tectonicSettings.MeasurementSystem == MeasurementSystemType.Imperial
                    ? "39mph"
                    : "62kph"));
            return;
        }

        HideTooltip();
    }

    private void UpdateAqiInfo(MouseHoverInformation? item, bool atPointer = true)
    {
        if (item != null)
        {
            var subtitle = Aqi.AirQuality;
            this.UpdateTooltip(item.Description, subtitle);
            return;
        }

        HideTooltip();
    }

    private void UpdateForHail(MouseHoverInformation? item)
    {
        if (item != null
            && !string.IsNullOrWhiteSpace(item.HailMetaphor))
        {
            var metaphor = TranslateHailMetaphor(item.HailMetaphor);
            var size = this._tectonicSettings.MeasurementSystem == MeasurementSystemType.Imperial
                ? Hail.HailSizeInchesFormat(item.HailInches.ToString("0.##", CultureInfo.CurrentCulture))
                : Hail.HailSizeMillimetersFormat(Math.Round(item.HailMillimeters).ToString(CultureInfo.CurrentCulture));
            Windows.UI.Color? hailSwatchColor = !string.IsNullOrWhiteSpace(item.HailFillColor)
                ? item.HailFillColor.GetColorFromHexString().SetOpacity(100)
                : null;

            this.UpdateTooltip(Hail.HailHoverSizeFormat(metaphor, size), Hail.HailHoverSubtitle, hailSwatchColor);
            return;
        }

        HideTooltip();
    }

    private void UpdateForEclipse(MouseHoverInformation? item)
    {
        if (item is not null)
        {
            var swatchColor = (Windows.UI.Color?)item.HoverSwatchColor.LongToColor().SetOpacity(100);
            var subTitle = Eclipse.TotalSolar;

            this.UpdateTooltip(subTitle, "", swatchColor);
            return;
        }

        HideTooltip();
    }

    private void UpdateForMesoscale(MesoscaleMapObject? item)
    {
        if (item is not null)
        {
            this.UpdateTooltip(item.Headline, "", SwatchColorOrFallback(item.Color,
                MesoscaleMapObject.FallbackSwatch));
            return;
        }

        HideTooltip();
    }

    private void UpdateForMeteorologyNote(MeteorologyNoteMapObject? item)
    {
        if (item is not null)
        {
            this.UpdateTooltip(Stringsupport.LayersMeteorologyNotes, item.Author ?? "", 
                SwatchColorOrFallback(item.Fill, MeteorologyNoteMapObject.FallbackSwatch));
            return;
        }

        HideTooltip();
    }

    private static string TranslateHailMetaphor(string metaphor)
    {
        return metaphor.ToLowerInvariant() switch
        {
            "pea" => Hail.HailSizePea,
            "mothball" => Hail.HailSizeMothball,
            "penny" => Hail.HailSizePenny,
            "quarter" => Hail.HailSizeQuarter,
            "half_dollar" => Hail.HailSizeHalfDollar,
            "ping_pong_ball" => Hail.HailSizePingPongBall,
            "lime" => Hail.HailSizeLime,
            "tennis_ball" => Hail.HailSizeTennisBall,
            "baseball" => Hail.HailSizeBaseball,
            "softball" => Hail.HailSizeSoftball,
            "grapefruit" => Hail.HailSizeGrapefruit,
            _ => CultureInfo.CurrentCulture.TextInfo.ToTitleCase(metaphor.Replace('_', ' ').ToLowerInvariant()),
        };
    }

    private void UpdateForSpcOutlook(MouseHoverInformation? item)
    {
        if (item is not null)
        {
            var subtitle = item.Category;
            this.UpdateTooltip(item.Description, subtitle);
            return;
        }

        this.HideTooltip();
    }

    private void UpdateForSnowOutlook(MouseHoverInformation? item)
    {
        if (item is not null)
        {
            var subtitle = $"{item.SnowfallInches}\" snow";
            this.UpdateTooltip(item.Description, subtitle);
            return;
        }
        
        this.HideTooltip();
    }


    private void UpdateSmokeHazardInfo(MouseHoverInformation? item)
    {
        if (item is not null)
        {
            var subTitle = Smoke.SmokeHazard;

            this.UpdateTooltip(this.GetSmokeHazardLevel(item), subTitle);
            return;
        }

        HideTooltip();
    }

    /// <summary>
    /// Density bands: above 0 up to 5 low, up to 16 medium, up to 27 high; zero, negative or above
    /// 27 is unavailable.
    /// </summary>
    private string GetSmokeHazardLevel(MouseHoverInformation item)
    {
        var smokeDensity = item.Density;
        var ret = smokeDensity switch
        {
            > 0 and <= 5 => Smoke.Low,
            > 5 and <= 16 => Smoke.Medium,
            > 16 and <= 27 => Smoke.High,
            _ => Smoke.Unavailable,
        };
        return ret;
    }

    #endregion

    #region Misc Internal Utilities
    public void ImageSequenceCaptured(SoftwareBitmap[] images)
    {
        // The handler runs without being awaited; failures go to FireAndForget.
        this.ImageSequenceCapturedAsync(images).FireAndForget(nameof(MapDelegate), Environment.StackTrace);
    }

    private async Task ImageSequenceCapturedAsync(SoftwareBitmap[] images)
    {
        ImageSequenceCapturedEvent?.Invoke(this, images);
    }

    public event TypedEventHandler<MapDelegate, SoftwareBitmap[]>? ImageSequenceCapturedEvent;
    #endregion

    #region Private Impl

    private readonly HashSet<uint> _frames = new();
    private int _fullFrameCount = -1;

    /// <summary>
    /// Alerts-and-observations animations never touch the loading state. A loading report clears
    /// the collected frames and raises busy; each later frame time is recorded once, and busy
    /// clears when the count of distinct frames reaches the map's frame count, re-read when the
    /// animation type changes.
    /// </summary>
    private void SetIsLoadingStatus(bool hasTectonicLoadingBegun, uint secondsSinceEpoch,
        AnimationType animationType)
    {
        if (animationType == AnimationType.PerStation)
        {
            // Alert with MOBs
            hasTectonicLoadingBegun = false;
            return;
        }

        if (hasTectonicLoadingBegun)
        {
            this._frames.Clear();
            this._fullFrameCount = -1;
            this._isLoadingRadar = true;
            this._isTectonicLoadingRadarSubject.OnNext(true);
        }
        else
        {
            if (!this._frames.Contains(secondsSinceEpoch))
            {
                this._frames.Add(secondsSinceEpoch);
            }
        }

        if (this._fullFrameCount == -1 || this.lastAnimation != animationType)
        {
            this._fullFrameCount = this._map.AnimationFrameCount;
            this.lastAnimation = animationType;
        }

        if (this._frames.Count() >= this._fullFrameCount && this._isLoadingRadar)
        {
            this._isTectonicLoadingRadarSubject.OnNext(false);
            this._isLoadingRadar = false;
        }
    }

    private bool _isLoadingRadar;

    private string InspectorCurrentlySupportTranslated => Inspector.InspectorCurrentlySupportString;

    #endregion

    #region Legacy Code

    private AnimationType lastAnimation;

    #endregion
}

#pragma warning restore CS1591
#pragma warning restore CA1724, CA1063
#pragma warning restore RCS1201
