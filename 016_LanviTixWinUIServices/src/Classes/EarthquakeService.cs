/*
 * Fetches earthquake data over HTTP through an injected IHttpClientService and turns the JSON
 * replies into models. GetEarthquakeInfoAsync deserializes a whole details document into
 * EarthquakeInfo. GetEarthquakeNewsArticlesAsync walks a JSON array and copies selected fields
 * into EarthquakeNewsArticle objects. Both methods use only the shared HTTP client, and no
 * instance state changes between calls.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Acme.Core;
using Acme.Core.Geo;
using TectonicWinUI.Interfaces;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Earthquake;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LanviTix.WinUI.Services.Classes
{
    public class EarthquakeService : IEarthquakeService<EarthquakeNewsArticle>
    {
        readonly TimeSpan cancellationDelay;
        private readonly IHttpClientService httpClientService;

        public EarthquakeService(IHttpClientService httpClientService,
            int cancellationDelaySeconds = 15,
            ILanviTixLogger logger = null)
        {
            this.cancellationDelay = TimeSpan.FromSeconds(cancellationDelaySeconds);
            this.httpClientService = httpClientService;
        }

        public async Task<EarthquakeInfo> GetEarthquakeInfoAsync(string earthquakeDetailsUrl)
        {
            var (dataString, statusCode) = await httpClientService.GetDataCodeAsync(earthquakeDetailsUrl);
            if (statusCode.IsSuccessCode())
            {
                var earthquakeInfo = JsonConvert.DeserializeObject<EarthquakeInfo>(dataString);
                return earthquakeInfo;
            }
            // A non-success status is passed to ExceptionEmitterHelper.ThrowExceptionBasedOn, and
            // whatever it yields as EarthquakeInfo is what the caller gets.
            return ExceptionEmitterHelper.ThrowExceptionBasedOn<EarthquakeInfo>(statusCode);
        }

        public async Task<List<EarthquakeNewsArticle>> GetEarthquakeNewsArticlesAsync(string newsArticleUrl)
        {
            // A null URL is rejected before any request is sent.
            ExceptionEmitterHelper.ThrowWhenNull(newsArticleUrl);
            var (dataString, statusCode) = await httpClientService.GetDataCodeAsync(newsArticleUrl);
            // A non-success status ends in a bare HttpRequestException with no status code or body
            // attached.
            if(!statusCode.IsSuccessCode())
                throw new HttpRequestException();
            // The body must be a top-level JSON array. JArray.Parse throws on an object or on
            // malformed text, and an empty array yields an empty list.
            var body = JArray.Parse(dataString);
            var earthquakeNewsArticles = new List<EarthquakeNewsArticle>();
            foreach (var item in body)
            {
                var earthquakeNewsArticle = new EarthquakeNewsArticle();
                // Each field is copied only when its token is present and non-empty, so a missing
                // key leaves that property at its default. The JSON key link fills Url.
                if (!item["title"].IsJTokenNullOrEmpty())
                    earthquakeNewsArticle.Title = item["title"].Value<string>();
                if (!item["description"].IsJTokenNullOrEmpty())
                    earthquakeNewsArticle.Description = item["description"].Value<string>();
                if (!item["imageUrl"].IsJTokenNullOrEmpty())
                    earthquakeNewsArticle.ImageUrl = item["imageUrl"].Value<string>();
                if (!item["link"].IsJTokenNullOrEmpty())
                    earthquakeNewsArticle.Url = item["link"].Value<string>();
                if (!item["source"].IsJTokenNullOrEmpty())
                    earthquakeNewsArticle.Source = item["source"].Value<string>();
                earthquakeNewsArticles.Add(earthquakeNewsArticle);
            }
            return earthquakeNewsArticles;
        }
    }
}
