/*
 * Represents a labeled, addressed map point whose equality and hash depend only on Point, so two
 * waypoints with different labels at the same point are equal. Any Point change also announces
 * LatLon, which is derived from Point. MyLocation builds a waypoint from the stored current
 * location and gives it a localized label.
 */
using Acme.Core.Geo;

using LanviTix.WinUI.Core.Interfaces;

using Newtonsoft.Json;

using ReactiveUI;


using WinRT;

namespace LanviTix.WinUI.Core.Models.RoadWeather;

[JsonObject]
public partial class Waypoint : ReactiveObject
{
    /// <summary>
    /// A new waypoint starts with a fixed default point, label and address rather than null.
    /// </summary>
    protected Point _point = new Point(28.538336, -81.379234);
    public Point Point
    {
        get
        {
            return _point;
        }
        set
        {
            if (_point != value)
            {
                _point = value;
                this.RaisePropertyChanged();
                this.RaisePropertyChanged(nameof(LatLon));
            }
        }
    }

    private string _label = "Main Dist";
    public string Label
    {
        get => _label;
        set => this.RaiseAndSetIfChanged(ref _label, value);
    }

    private string _address = "1245 Main Street, Orlando";
    public string Address
    {
        get => _address;
        set
        {
            // With a debugger attached, assigning text equal to the LocationSearchResult type name
            // pauses execution before the value is stored.
            if (System.Diagnostics.Debugger.IsAttached && value.Equals("LanviTix.WinUI.Core.Models.RoadWeather.LocationSearchResult", StringComparison.InvariantCulture))
            {
                System.Diagnostics.Debugger.Break();
            }

            if (_address != value)
            {
                _address = value;
                this.RaisePropertyChanged();
            }
        }
    }

    public string LatLon
    {
        get
        {
            return $"Lat:{Point.Lat} / Lon:{Point.Lon}";
        }
    }

    /// <summary>
    /// Exactly one null operand gives false and two nulls give true; otherwise the points decide.
    /// Both != and Equals route through this operator.
    /// </summary>
    public static bool operator ==(Waypoint one, Waypoint otherOne)
    {
        if (ReferenceEquals(one, null) != ReferenceEquals(otherOne, null))
        {
            return false;
        }

        if (ReferenceEquals(one, null) && ReferenceEquals(otherOne, null))
        {
            return true;
        }

        return one.Point == otherOne.Point;
    }

    public static bool operator !=(Waypoint one, Waypoint otherOne)
    {
        return !(one == otherOne);
    }

    public static Waypoint MyLocation(ITectonicSettings tectonicSettings, IStringResourceObtainer stringResourceObtainer)
    {
        var point = new Point(tectonicSettings.CurrentLocationPoint);

        var myLocation = (stringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("WaypointDetailsView", "MyLocation", "My Location")) ?? "My Location";

        // Assigning _point directly bypasses the Point setter, so no notifications fire for it,
        // while Label and Address go through their setters. A null obtainer or a null lookup
        // result falls back to "My Location".
        var waypoint = new Waypoint()
        {
            Label = myLocation,
            Address = myLocation,
            _point = point,
        };

        return waypoint;
    }

    public override bool Equals(object obj)
    {
        if (obj is not Waypoint)
        {
            return false;
        }

        return this == (Waypoint)obj;
    }

    public override int GetHashCode()
    {
        return Point.GetHashCode();
    }
}
