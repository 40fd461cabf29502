/*
 * Searches locations for a query in a given language near a position, with typeahead on by
 * default.
 */
using Acme.Core;
using LanviTix.WinUI.Common.Models.InHouse.Geocode;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Common.Interfaces.Services;

public interface IInHouseLocationService
{
    Task<LocationResponse?>
        GetLocationResultsAsync(string query, string language, IPoint position, bool typeahead = true, bool nav = false);
}
