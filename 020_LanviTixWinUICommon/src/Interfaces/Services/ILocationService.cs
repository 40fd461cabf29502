/*
 * Location search and reverse lookup: raw fuzzy and address searches, plus query results and place
 * names from coordinates.
 */
using AzureMapsToolkit;
using AzureMapsToolkit.Search;
using LanviTix.WinUI.Common.Models.Search;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LanviTix.WinUI.Common.Interfaces.Services;

public interface ILocationService
{
    Task<Response<SearchFuzzyResponse>?> GetSearchFuzzyAsync(SearchFuzzyRequest req);
    Task<Response<SearchAddressResponse>?> GetSearchAdressAsync(SearchAddressRequest request);

    /// <summary>
    /// Latitude and longitude default to zero, and the language defaults to "en-US"; results are
    /// typed against the given command.
    /// </summary>
    Task<IEnumerable<FoundLocation>> GetSearchResultsAsync(string query, ICommand command, string language = "en-US",
        double lat = 0,
        double lon = 0);

    Task<string?> GetLocationNameAsync(double lat, double lon, string language = "en-US");
    Task<string?> GetSimpleLocationNameAsync(double lat, double lon, string language = "en-US");
}
