/*
 * Declares device location coordination: the current Point, access and position status, a
 * readiness flag, a not-updating flag and the external feed state, all with property-change
 * notification. It also declares start, enable, stop and update calls, and exposes client and map
 * settings.
 */
using Acme.Core.Geo;
using LanviTix.WinUI.Core.Interfaces.Settings;

using Windows.Devices.Geolocation;
using System.ComponentModel;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IDeviceGeolocatorManager : INotifyPropertyChanged
{
    IClientSettings ClientSettings { get; }
    ITectonicSettings TectonicSettings { get; }
    /// <summary>
    /// This is a non-null Point from Acme.Core.Geo, unlike the nullable IPoint of
    /// IDeviceGeolocatorService.
    /// </summary>
    Point CurrentLocation { get; }
    Task StartGeoLocatorAsync();
    GeolocationAccessStatus GeolocationAccessStatus { get; }
    bool IsReady { get; }
    PositionStatus LocationStatus { get; }
    bool MicrosoftGeolocatorNotUpdating { get; }

    /// <summary>
    /// Runtime state of the active external location source.
    /// </summary>
    ExternalLocationFeedState ExternalLocationState { get; }

    Task EnableLocationManagerAsync();

    void StopGeoLocator();

    Task UpdateLocationAsync();
}
