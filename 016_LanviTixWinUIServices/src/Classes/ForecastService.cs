/*
 * Fetches weather forecasts and location names for coordinates, with the reply language fixed at
 * construction. GetForecastAsync builds a query URL through UrlManager from the unit system,
 * point, base URL and language. It requests that URL with no-cache and returns the deserialized
 * forecast together with the URL it used. Location names come from the injected ILocationService
 * in the same language.
 */
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Acme.Core;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.Forecast;
using Newtonsoft.Json;
using LanviTix.WinUI.Common.Interfaces.Services;
using Acme.Core.Geo;
#nullable enable
namespace LanviTix.WinUI.Services.Classes
{
    public class ForecastService : IForecastService
    {
        readonly string _language;

        readonly string _forecastUrl;
        readonly ILocationService _locationService;
        readonly IHttpClientService _httpClientService;

        public ForecastService(IHttpClientService httpClientService,
            string forecastUrl,ILocationService locationService, ILanviTixLogger? logger = null, string language = "en-US")
        {
            // Only two languages come out of this. Any tag whose first segment is es, such as
            // es-MX, becomes es, and everything else, such as fr-FR, becomes en.
            this._language = SelectLanguage(language);
            this._forecastUrl = forecastUrl;
            this._locationService = locationService;
            this._httpClientService = httpClientService;
        }

        private string SelectLanguage(string language)
        {
            var splittedLanguages = language.Split('-');
            if (splittedLanguages[0] == "es")
                return "es";
            return "en";
        }

        public async Task<(ForecastV2, string)> GetForecastAsync(MeasurementSystemType measurementSystemType, IPoint location)
        {
            // Any measurement system other than Metric is sent as us.
            var msType = measurementSystemType == MeasurementSystemType.Metric ? "metric" : "us";
            var forecastUrlWithLocation = UrlManager.FormatForecastQuery(msType, location, _forecastUrl, _language);
            var (dataString, statusCode) = await _httpClientService.GetDataCodeAsync(
                forecastUrlWithLocation,
                new CacheControlHeaderValue { NoCache = true });

            if (statusCode.IsSuccessCode() && dataString != null)
            {
                var forecast = JsonConvert
                        .DeserializeObject<ForecastV2>(dataString);
                // The URL is returned alongside the forecast so callers know which query produced
                // it.
                return (forecast!, forecastUrlWithLocation);
            }

            return ExceptionEmitterHelper.ThrowExceptionBasedOn<(ForecastV2, string)>(statusCode);
        }

        static int count=0;
        public async Task<string> GetForecastLocationNameAsync(Acme.Core.ISimpleLocation location)
        {
            // Turns the simple location into a Point and delegates to the IPoint overload.
            return await GetForecastLocationNameAsync(new Point(location.Lat, location.Lon));
        }
        public async Task<string> GetForecastLocationNameAsync(IPoint location)
        {
            var locationName = $"Location N/A - {count++}";
            // The name returned by the location service is what the caller receives, requested in
            // the language chosen at construction.
            locationName = await _locationService.GetLocationNameAsync(location.Lat, location.Lon, _language);
            return locationName;
        }
    }
}
