/*
 * Represents a vehicle's trip between two waypoints, and IsRouteUpdateNeeded tracks whether the
 * stored route has gone stale. The constructor wires reactive subscriptions so that replacing
 * either waypoint or moving its Point sets the flag; the start time and time zone setters set it
 * directly. Nothing here clears the flag. All subscriptions live in one CompositeDisposable that
 * Dispose releases.
 */
using ReactiveUI;

using Acme.Core.Geo;
using Acme.Core.Geo.Collections;

using Newtonsoft.Json;

using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;

using WinRT;

namespace LanviTix.WinUI.Core.Models.RoadWeather;

[JsonObject]
public partial class Vehicle : ReactiveObject, IDisposable
{
    /// <summary>
    /// Owns every subscription created in the constructor, both the outer ones and the inner ones.
    /// </summary>
    private CompositeDisposable disposables;

    public Vehicle()
    {
        disposables = [];

        // WhenAnyValue emits the current value on subscribe, and the null filter skips it while no
        // start point is set. Each non-null waypoint gets its own inner subscription, which also
        // fires at once, so assigning a waypoint marks the route stale immediately. Inner
        // subscriptions for replaced waypoints stay in disposables until Dispose.
        this.WhenAnyValue(t => t.TripStartPoint)
            .Where(p => p != null)
            .Subscribe(wp =>
            {
                wp.WhenAnyValue(w => w.Point)
                    .Subscribe(_ =>
                    {
                        IsRouteUpdateNeeded = true;
                    }).DisposeWith(disposables);
            }).DisposeWith(disposables);

        // Mirrors the start-point wiring for the end point.
        this.WhenAnyValue(t => t.TripEndPoint)
            .Where(p => p != null)
            .Subscribe(wp =>
            {
                wp.WhenAnyValue(w => w.Point)
                    .Subscribe(u =>
                    {
                        IsRouteUpdateNeeded = true;
                    }).DisposeWith(disposables);
            }).DisposeWith(disposables);
    }

    private int _uid;
    public int Uid
    {
        get => _uid;
        set => this.RaiseAndSetIfChanged(ref _uid, value);
    }

    private string _userId;
    public string UserId
    {
        get => _userId;
        set => this.RaiseAndSetIfChanged(ref _userId, value);
    }

    private string _license;
    public string License
    {
        get => _license;
        set => this.RaiseAndSetIfChanged(ref _license, value);
    }

    private string _licenseState;
    public string LicenseState
    {
        get => _licenseState;
        set => this.RaiseAndSetIfChanged(ref _licenseState, value);
    }

    private string _routeName = "Current Trip";
    public string RouteName
    {
        get => _routeName;
        set => this.RaiseAndSetIfChanged(ref _routeName, value);
    }

    /// <summary>
    /// Computed on every read and raises no change notification. It requires both waypoints and
    /// both points to exist, and neither point may report IsAtNullIsland.
    /// </summary>
    public bool IsValidForRoute
    {
        get
        {
            return TripStartPoint != null
                && TripEndPoint != null
                && TripStartPoint.Point != null
                && TripEndPoint.Point != null
                && !TripStartPoint.Point.IsAtNullIsland
                && !TripEndPoint.Point.IsAtNullIsland;
        }
    }

    /// <summary>
    /// Defaults to the moment the vehicle is constructed.
    /// </summary>
    protected DateTimeOffset _tripStartTime = DateTimeOffset.Now;

    public DateTimeOffset TripStartTime
    {
        get => _tripStartTime;
        set
        {
            if (_tripStartTime != value)
            {
                _tripStartTime = value;
                IsRouteUpdateNeeded = true;
                this.RaisePropertyChanged();
            }
        }
    }

    protected TimeZoneInfo _tripStartTimeInfo = TimeZoneInfo.Local;

    public TimeZoneInfo TripStartTimeZone
    {
        get => _tripStartTimeInfo;
        set
        {
            // Compared by reference, so an equal but distinct TimeZoneInfo instance still counts
            // as a change.
            if (!ReferenceEquals(_tripStartTimeInfo, value))
            {
                _tripStartTimeInfo = value;
                IsRouteUpdateNeeded = true;
                this.RaisePropertyChanged();
            }
        }
    }

    private Waypoint _tripStartPoint;
    public Waypoint TripStartPoint
    {
        get => _tripStartPoint;
        set
        {
            // Uses ReferenceEquals instead of Waypoint's overloaded ==, which compares points.
            // Assigning a different waypoint at the same location therefore still raises
            // notifications and, through the constructor's subscription, flags the route.
            if (!ReferenceEquals(_tripStartPoint, value))
            {
                this.RaisePropertyChanging();
                _tripStartPoint = value;
                this.RaisePropertyChanged();
            }
        }
    }

    private Waypoint _tripEndPoint;
    public Waypoint TripEndPoint
    {
        get => _tripEndPoint;
        set
        {
            if (!ReferenceEquals(_tripEndPoint, value))
            {
                this.RaisePropertyChanging();
                _tripEndPoint = value;
                this.RaisePropertyChanged();
            }
        }
    }

    private PointCollection _route;
    public PointCollection Route
    {
        get => _route;
        set => this.RaiseAndSetIfChanged(ref _route, value);
    }

    /// <summary>
    /// Excluded from JSON. After deserialization it reflects whatever setters and subscriptions
    /// fired while properties were assigned, so loading a vehicle with waypoints leaves it true.
    /// </summary>
    private bool _isRouteUpdateNeeded;
    [JsonIgnore]
    public bool IsRouteUpdateNeeded
    {
        get => _isRouteUpdateNeeded;
        set => this.RaiseAndSetIfChanged(ref _isRouteUpdateNeeded, value);
    }

    public string RouteData
    {
        get;
        set;
    }

    public void Dispose()
    {
        disposables.Dispose();
    }
}
