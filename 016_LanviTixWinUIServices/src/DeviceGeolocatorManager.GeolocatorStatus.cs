using Windows.Devices.Geolocation;

namespace LanviTix.WinUI.Services
{
    public partial class DeviceGeolocatorManager
    {
        /// <summary>
        /// The geolocator's status changed: the properties that read it are raised again and the
        /// settings' current-location availability follows it.
        /// </summary>
        private void OnGeolocatorStatusChanged(PositionStatus status)
        {
            RaisePropertyChanged(nameof(LocationStatus));
            RaisePropertyChanged(nameof(IsReady));
            UpdateIsCurrentLocationAvailable();
        }
    }
}
