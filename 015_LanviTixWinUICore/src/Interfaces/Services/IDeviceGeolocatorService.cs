/*
 * Declares device geolocation: a nullable current point and heading, Windows position and access
 * status, an async position fetch, an access request and property-change notification.
 */
using Acme.Core;

using Windows.Devices.Geolocation;
using System.ComponentModel;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IDeviceGeolocatorService : INotifyPropertyChanged
{
    IPoint? CurrentLocationPoint { get; }

    PositionStatus LocationStatus { get; }
    GeolocationAccessStatus GeolocationAccessStatus { get; }

    double? CurrentHeading { get; }

    Task<IPoint?> GetGeopositionAsync();

    Task RequestGeoAccessAsync();
}
