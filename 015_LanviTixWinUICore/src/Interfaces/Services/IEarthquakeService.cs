/*
 * Declares fetching earthquake details from a URL and a list of news articles typed by the generic
 * T.
 */
namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IEarthquakeService<T>
{
    Task<LanviTix.WinUI.Core.Models.Earthquake.EarthquakeInfo> GetEarthquakeInfoAsync(string earthquakeDetailsUrl);
    Task<List<T>> GetEarthquakeNewsArticlesAsync(string newsArticleUrl);
}
