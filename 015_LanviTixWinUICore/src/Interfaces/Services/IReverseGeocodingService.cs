namespace LanviTix.WinUI.Core.Interfaces.Services
{
    /// <summary>
    /// Provides reverse geocoding capabilities to convert coordinates into human-readable addresses
    /// </summary>
    public interface IReverseGeocodingService
    {
        /// <summary>
        /// Converts geographic coordinates to a human-readable address/city name
        /// </summary>
        /// <param name="latitude">Latitude coordinate</param>
        /// <param name="longitude">Longitude coordinate</param>
        /// <returns>A human-readable address/location string</returns>
        Task<string> GetAddressAsync(double latitude, double longitude);
    }
}
