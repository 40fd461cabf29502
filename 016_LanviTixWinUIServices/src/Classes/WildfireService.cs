/*
 * Fetches wildfire details and related news articles as JSON and deserializes them with
 * Newtonsoft. A non-success status is turned into an HttpRequestException that carries the status
 * code.
 */
using Acme.Core;

using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes;

public class WildfireService : IWildfireService<WildfireV5, NewsArticle>
{
    private readonly IHttpClientService httpClientService;

    public WildfireService(IHttpClientService httpClientService)
    {
        ArgumentNullException.ThrowIfNull(httpClientService);
        this.httpClientService = httpClientService;
    }

    public async Task<List<NewsArticle>> GetFireNewsArticlesAsync(string newsArticleUrl)
    {
        var (json, code) = await httpClientService.GetDataCodeAsync(newsArticleUrl);
        // The message shows the numeric status, e.g. "failed with 404", and the code is also
        // stored on the exception.
        if (!code.IsSuccessCode())
            throw new HttpRequestException($"Wildfire news articles request failed with {(int)code}", null, code);

        // A body of literally "null" deserializes to null rather than an empty list.
        return JsonConvert.DeserializeObject<List<NewsArticle>>(json);
    }

    public async Task<WildfireV5> GetWildfireV5Async(string wildfireUrl)
    {
        var (json, code) = await httpClientService.GetDataCodeAsync(wildfireUrl);
        if (!code.IsSuccessCode())
            throw new HttpRequestException($"Wildfire detail request failed with {(int)code}", null, code);

        return JsonConvert.DeserializeObject<WildfireV5>(json);
    }
}
