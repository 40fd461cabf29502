using LanviTix.WinUI.Core.Models;

namespace LanviTix.WinUI.Core.Interfaces.Services
{
    /// <summary>
    /// Satellite lookups for the app.
    /// </summary>
    public interface ISatelliteService
    {
        /// <summary>
        /// Returns a list of satellites that are featured for RadarBox (tablet)
        /// </summary>
        /// <returns>An enumerable list of <see cref="Satellite"/></returns>
        Task<IEnumerable<Satellite>> GetFeaturedSatellitesAsync();

        /// <summary>
        /// Returns the satellite with the given id
        /// </summary>
        /// <param name="id">The satellite id</param>
        /// <returns>The <see cref="Satellite"/></returns>
        Task<Satellite> GetSatelliteAsync(string id);
    }
}
