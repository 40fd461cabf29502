namespace LanviTix.WinUI.Core.Interfaces.Services
{
    /// <summary>
    /// Wildfire lookups; Twfv5 is the type of a single fire result and Tna the type of a news
    /// article.
    /// </summary>
    public interface IWildfireService< Twfv5, Tna>
    {
        /// <summary>
        /// Returns a V5 object representing the given wildfire
        /// </summary>
        /// <param name="wildfireUlr">Url of the wildfire to analyze of format "/v5/us/wildfire/ID" where "ID" is the incidentID associated with the wildfire of interest</param>
        /// <returns><see cref="Twfv5"/></returns>
        Task<Twfv5> GetWildfireV5Async(string wildfireUlr);

        /// <summary>
        /// Returns a List of news articles of Type <see cref="Tna"/>
        /// </summary>
        /// <param name="newsArticleUrl">Params to craft url request of which wildfires, if any, to retrieve news articles for</param>
        /// <returns><see cref="Tna"/></returns>
        Task<List<Tna>> GetFireNewsArticlesAsync(string newsArticleUrl);
    }
}
