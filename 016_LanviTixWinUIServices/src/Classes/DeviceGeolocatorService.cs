/*
 * Wraps an injected Windows Geolocator as a ReactiveUI object whose properties track the position
 * status, the latest rounded location and a usable movement heading. The constructor probes for a
 * compass. It then turns the locator's StatusChanged and PositionChanged events into subscriptions
 * held in one CompositeDisposable, so Dispose unhooks both. Every fix, whether pushed by the event
 * or requested through GetGeopositionAsync, passes through RecordHeading, which updates
 * CurrentHeading and logs only when heading availability changes. RequestGeoAccessAsync asks for
 * location permission with a six-second limit and stores the answer.
 */
using Acme.Core;
using Acme.Core.Geo;
using Acme.Core.Threads;
using Microsoft.Extensions.Logging;
using LanviTix.Extensibility;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using ReactiveUI;
using System;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Geolocation;
using Windows.Devices.Sensors;
using Windows.Foundation;
using Point = Acme.Core.Geo.Point;

namespace LanviTix.WinUI.Services.Classes;
/// <summary>
/// Raises property-change notifications for status, location and heading so bound views refresh.
/// </summary>
public class DeviceGeolocatorService : ReactiveObject
                                     , IDeviceGeolocatorService
                                     , IDisposable

{
  private readonly ILanviTixLogger _logger;
  public DeviceGeolocatorService(Geolocator geolocator, ILanviTixLogger logger)
  {
    _logger = logger;
    this.geolocator = geolocator;
    LogHeadingCapabilities();
    // Field initializers run before this body, so _disposables already exists here; disposing a
    // subscription removes the matching handler from the locator.
    Observable.FromEvent<TypedEventHandler<Geolocator, StatusChangedEventArgs>, StatusChangedEventArgs>(
                handler => (s, e) => handler(e),
                h => geolocator.StatusChanged += h,
                h => geolocator.StatusChanged -= h)
              .Subscribe(sce => LocationStatus = sce.Status)
              .DisposeWith(_disposables);

    Observable.FromEvent<TypedEventHandler<Geolocator, PositionChangedEventArgs>, PositionChangedEventArgs>(
                handler => (s, e) => handler(e),
                h => geolocator.PositionChanged += h,
                h => geolocator.PositionChanged -= h)
              .Subscribe(sce =>
              {
                // The movement direction is Geocoordinate.Heading.
                RecordHeading(sce.Position, nameof(geolocator.PositionChanged));

                // Rounding to five decimals, e.g. 47.1234567 becomes 47.12346, means changes below
                // that precision do not count as a move in the check below.
                double lat = Math.Round(sce.Position.Coordinate.Point.Position.Latitude, 5, MidpointRounding.AwayFromZero);
                double lon = Math.Round(sce.Position.Coordinate.Point.Position.Longitude, 5, MidpointRounding.AwayFromZero);

                // Store atomically too (sync).
                double oldLat = Interlocked.Exchange(ref _lastLat, lat);
                // Interlocked.Exchange hands back the previous value, so the comparison below
                // needs no separate read. Each instance keeps its own last-known fix.
                double oldLon = Interlocked.Exchange(ref _lastLon, lon);

                // The first fix is compared against the seeded 37/-96 values, so a fix that rounds
                // to exactly those leaves CurrentLocationPoint at its initial value.
                if (oldLat != lat || oldLon != lon)
                {
                  // Only update the public/UI-bound property if value actually changed to avoid spurious UI wake-ups.
                  CurrentLocationPoint = new Point(lat, lon);
                }
              })
              .DisposeWith(_disposables);
  }
  /// <summary>
  /// Stays NotInitialized until the locator raises its first StatusChanged.
  /// </summary>
  PositionStatus locationStatus = PositionStatus.NotInitialized;
  public PositionStatus LocationStatus
  {
    get => locationStatus;
    private set => this.RaiseAndSetIfChanged(ref locationStatus, value);
  }

  /// <summary>
  /// Replaced only by PositionChanged fixes; GetGeopositionAsync does not touch it.
  /// </summary>
  IPoint currentLocationPoint = Point.ConusCenter;
  public IPoint CurrentLocationPoint
  {
    get => currentLocationPoint;
    private set => this.RaiseAndSetIfChanged(ref currentLocationPoint, value);
  }
  double? currentHeading;
  /// <summary>
  /// Null when the latest readable fix had no usable heading; unchanged when reading a fix throws.
  /// </summary>
  public double? CurrentHeading
  {
    get => currentHeading;
    private set => this.RaiseAndSetIfChanged(ref currentHeading, value);
  }
  /// <summary>
  /// Returns a fresh rounded point without updating CurrentLocationPoint or the last-known fields,
  /// though it does refresh CurrentHeading.
  /// </summary>
  public async Task<IPoint> GetGeopositionAsync()
  {
    Geoposition geoposition = await geolocator.GetGeopositionAsync();
    RecordHeading(geoposition, nameof(GetGeopositionAsync));
    double lat = Math.Round(geoposition.Coordinate.Point.Position.Latitude, 5, MidpointRounding.AwayFromZero);
    double lon = Math.Round(geoposition.Coordinate.Point.Position.Longitude, 5, MidpointRounding.AwayFromZero);
    return new Point(lat, lon);
  }
  #region Heading (Windows 11 moving map)
  /// <summary>
  /// Logs whether the device exposes a magnetometer (Windows.Devices.Sensors.Compass).
  /// </summary>
  void LogHeadingCapabilities()
  {
    string compass = "probe not run";
    try
    {
      // The catch keeps a failing sensor probe from aborting the constructor; the outcome is only
      // logged.
      compass = Compass.GetDefault() is null ? "none present" : "present";
    }
    catch (Exception ex)
    {
      compass = $"probe threw ({ex.GetType().Name}: {ex.Message})";
    }

    _logger.LogInformation("[HeadingProbe] magnetometer/compass: " + compass);
  }

  /// <summary>
  /// Reads <c>Geocoordinate.Heading</c> off a fix and keeps it only if it is usable, normalized.
  /// </summary>
  void RecordHeading(Geoposition position, string origin)
  {
    double? usable = null;
    double? raw = null;
    PositionSource source = PositionSource.Unknown;

    try
    {
      Geocoordinate coordinate = position.Coordinate;
      source = coordinate.PositionSource;
      raw    = coordinate.Heading;

      // raw is kept even when CrosswindHeadings.IsUsable rejects it, so the log still shows the
      // reported value.
      if (CrosswindHeadings.IsUsable(raw))
        usable = CrosswindHeadings.Normalize(raw!.Value);
    }
    catch (Exception ex)
    {
      _logger.LogWarning($"[HeadingProbe] reading the heading off a {origin} fix failed: {ex.Message}");
      // Returning here skips both the log and the property write, so CurrentHeading keeps its
      // previous value.
      return;
    }

    LogHeadingFix(origin, raw, usable, source);
    // Assigned even when null, so an unusable fix clears a heading recorded earlier.
    CurrentHeading = usable;
  }

  void LogHeadingFix(string origin, double? reported, double? heading, PositionSource source)
  {
    bool available = heading.HasValue;

    // Log only on state transitions, so the log stays readable.
    if (_headingLogged && _lastHeadingAvailable == available)
      return;

    // The first call always logs because _headingLogged starts false; after that only a flip logs,
    // so usable, usable, unusable gives two log lines.
    _headingLogged = true;
    _lastHeadingAvailable = available;

    string rawText = reported.HasValue ? reported.Value.ToString("0.####") : "null";
    string used = heading.HasValue
      ? $"USABLE {heading.Value:0.##}°"
      : "not usable (course over ground needs a moving GNSS fix)";

    _logger.LogInformation($"[HeadingProbe] {origin}: Geocoordinate.Heading={rawText}, PositionSource={source} -> {used}");
  }

  bool _headingLogged;
  bool? _lastHeadingAvailable;
  #endregion Heading (Windows 11 moving map)

  #region IDisposable Support
  /// <summary>
  /// Ends both event subscriptions; the injected Geolocator itself is not released here.
  /// </summary>
  public void Dispose()
  {
    _disposables.Dispose();
  }
  #endregion IDisposable Support

  private readonly CompositeDisposable _disposables = new();
  private readonly Geolocator geolocator;

  // Track the constructor defaults so first change of either still updates properly
  private double _lastLat = 37d;
  private double _lastLon = -96d;

  #region Status
  /// <summary>
  /// Keeps its default until RequestGeoAccessAsync finishes or fails.
  /// </summary>
  public GeolocationAccessStatus GeolocationAccessStatus { get; private set; }

  /// <summary>
  /// Request location permissions in case the user hasn't determined their permission status, and then
  /// retrieve the status.
  /// </summary>
  public async Task RequestGeoAccessAsync()
  {
    try
    {
      var accessTask = Geolocator.RequestAccessAsync();
      // A timeout does not cancel the request; the wait simply stops after six seconds and the
      // status becomes Unspecified.
      bool isCompleted = await AcmeThreads.WaitForTasks(new[] { accessTask.AsTask() }, TimeSpan.FromSeconds(6));
      if (isCompleted)
      {
        // GetResults is called only after the wait reports completion.
        GeolocationAccessStatus = accessTask.GetResults();
      }
      else
      {
        GeolocationAccessStatus = Windows.Devices.Geolocation.GeolocationAccessStatus.Unspecified;
        _logger.LogWarning($"==] In LocationManager.{nameof(RequestGeoAccessAsync)}() attempted access request from Geolocator, but the request timed out after {6} seconds without an answer, accessTask status = {accessTask.Status} ");
        if (accessTask.ErrorCode is not null)
          _logger.Log(accessTask.ErrorCode);
      }
    }
    catch (Exception)
    {
      // Resets the status before rethrowing, so callers reading it after a failure do not see an
      // earlier answer.
      GeolocationAccessStatus = Windows.Devices.Geolocation.GeolocationAccessStatus.Unspecified;
      throw;
    }
  }
  #endregion
}
