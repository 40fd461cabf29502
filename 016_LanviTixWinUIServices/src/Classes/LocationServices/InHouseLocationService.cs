/*
 * Queries an in-house location endpoint and deserializes the JSON reply into a LocationResponse.
 * The key, base URL and HTTP client are required at construction.
 */
using System.Globalization;
using System.Net;

using Acme.Core;

using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Common.Models.InHouse.Geocode;
using LanviTix.WinUI.Core.Interfaces.Services;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes.LocationServices;

public class InHouseLocationService : IInHouseLocationService
{
    private readonly string key;
    private readonly string baseUrl;
    private readonly IHttpClientService httpClientService;

    public InHouseLocationService(IHttpClientService httpClientService, string key, string baseUrl)
    {
        // A null key, URL or client fails here rather than on the first request.
        ExceptionEmitterHelper.ThrowWhenNull(key);
        ExceptionEmitterHelper.ThrowWhenNull(baseUrl);
        ExceptionEmitterHelper.ThrowWhenNull(httpClientService);

        this.key = key;
        this.baseUrl = baseUrl;
        this.httpClientService = httpClientService;
    }

    public async Task<LocationResponse> GetLocationResultsAsync(
        string query,
        string language,
        IPoint position,
        bool typeahead = true,
        bool nav = false)
    {
        // Coordinates keep at most four decimals with a '.' separator, e.g. 47.60621 gives
        // "47.6062". Magnitudes below one lose the leading zero, so 0.5 gives ".5".
        var latitude = position.Lat.ToString("#.####", CultureInfo.InvariantCulture);
        var longitude = position.Lon.ToString("#.####", CultureInfo.InvariantCulture);
        // A null query is sent as an empty query parameter.
        var encodedQuery = Uri.EscapeDataString(query ?? string.Empty);
        // "location" is appended directly to baseUrl, so baseUrl must end with its path separator.
        // The bool flags render as "True" or "False".
        var locationUrl = $"{baseUrl}location?code={key}&query={encodedQuery}&language={language}&lat={latitude}&lon={longitude}&typeahead={typeahead}&nav={nav}";

        var (stringData, status) = await httpClientService.GetDataCodeAsync(locationUrl);

        if (status == HttpStatusCode.OK)
        {
            // A 200 reply with a blank body yields null instead of an error.
            if (!string.IsNullOrWhiteSpace(stringData))
            {
                var list = JsonConvert.DeserializeObject<LocationResponse>(stringData);
                return list;
            }

            return null;
        }

        // Any status other than 200 is passed to the helper, and its result is returned in place
        // of a response.
        return ExceptionEmitterHelper.ThrowExceptionBasedOn<LocationResponse>(status);
    }
}
