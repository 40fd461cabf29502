/*
 * Reverse-geocodes coordinates through the OpenCage JSON API. It returns the first result's
 * formatted address, or null when the HTTP status is not a success.
 */
using System.Text.Json;

using Acme.Core;

using LanviTix.WinUI.Core.Interfaces.Services;

namespace LanviTix.WinUI.Services.Classes.LocationServices;

public class OpenCageGeocodingService : IReverseGeocodingService
{
    private readonly IHttpClientService _httpClientService;
    private const string ApiKey = "YOUR_OPENCAGE_API_KEY";

    public OpenCageGeocodingService(IHttpClientService httpClientService)
    {
        _httpClientService = httpClientService;
    }

    public async Task<string?> GetAddressAsync(double latitude, double longitude)
    {
        // Invariant formatting keeps '.' as the decimal separator in any culture, so 51.5 is never
        // sent as "51,5".
        string url = FormattableString.Invariant($"https://api.opencagedata.com/geocode/v1/json?q={latitude}+{longitude}&key={ApiKey}&language=en&no_annotations=1");

        var (content, status) = await _httpClientService.GetDataCodeAsync(url);

        if (!status.IsSuccessCode())
        {
            // Not a valid response if not success, return fallback upstream to handle
            return null;
        }

        using JsonDocument document = JsonDocument.Parse(content);
        // An empty results array or a missing property throws here; neither returns null.
        return document.RootElement.GetProperty("results")[0].GetProperty("formatted").GetString();
    }
}
