/*
 * Looks up places in two directions: forward search through the Azure Maps toolkit, and reverse
 * lookup of a readable name for a point through an HTTP geocoding endpoint fetched with the
 * injected download service. GetSearchResultsAsync runs a fuzzy search and then an address search,
 * and merges both into FoundLocation items bound to the caller's command. GetLocationNameAsync and
 * GetSimpleLocationNameAsync both end in the coordinate overload of CallKalesReverseLookupAsync.
 * Only GetLocationNameAsync keeps a one-entry cache of the last rounded point and its name, held
 * in LastLookupPoint and LastNameLookup.
 */
using AzureMapsToolkit;
using AzureMapsToolkit.Search;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Acme.Core;

using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Common.Models;
using LanviTix.WinUI.Common.Models.Search;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;

using Windows.Devices.Geolocation;

namespace LanviTix.WinUI.Services.Classes
{
    public class LocationService : ILocationService
    {
        private readonly AzureMapsServices _azureServices;
        private readonly string _geocodesKey;

        private readonly string _key;
        private readonly IHttpClientService _downloadService;

        /// <summary>
        /// Cache key for GetLocationNameAsync, holding coordinates already rounded to three
        /// decimals. It starts at (0,0) paired with an empty LastNameLookup, so a point that rounds
        /// to (0,0) before any lookup finishes returns an empty name.
        /// </summary>
        private BasicGeoposition LastLookupPoint { get; set; } = new BasicGeoposition() { Latitude = 0, Longitude = 0 };

        private string LastNameLookup { get; set; } = string.Empty;

        private readonly string _baseDomain;

        /// <summary>
        /// Both keys must be non-null, and the maps key must also contain visible characters;
        /// otherwise the constructor breaks into an attached debugger, logs at Trace and throws.
        /// The logger is used only here and is not kept. baseDomain goes straight to the toolkit.
        /// </summary>
        public LocationService(string key, string geocodesKey, IHttpClientService downloadService, ILanviTixLogger logger, string baseDomain = "https://atlas.microsoft.com")
        {
            ExceptionEmitterHelper.ThrowWhenNull(geocodesKey);
            ExceptionEmitterHelper.ThrowWhenNull(key);

            _geocodesKey = geocodesKey;
            _key = key;
            _baseDomain = baseDomain;

            if (string.IsNullOrWhiteSpace(key))
            {
                if (Debugger.IsAttached) { Debugger.Break(); }

                logger.Log("Hey the key for accessing location services is an empty string. This would mean that the UserSecrets for the LanviTix.WinUI.Presentation have not been set",Microsoft.Extensions.Logging.LogLevel.Trace);
                throw new ArgumentNullException(nameof(key));
            }

            _azureServices = new AzureMapsServices(key,baseDomain);
            _downloadService = downloadService;
        }

        /// <summary>
        /// Thin pass-throughs to the toolkit; callers in this class check the response's Error
        /// before they read its Result.
        /// </summary>
        public async Task<Response<SearchFuzzyResponse>> GetSearchFuzzyAsync(SearchFuzzyRequest request)
        {
            return await _azureServices.GetSearchFuzzy(request);
        }

        public async Task<Response<SearchAddressResponse>> GetSearchAdressAsync(SearchAddressRequest request)
        {
            return await _azureServices.GetSearchAddress(request);
        }

        /// <summary>
        /// Builds at most ten suggestions: up to five municipality matches from the fuzzy search
        /// first, then up to five address matches. lat and lon are sent as the search position, so
        /// the defaults send (0,0). Any exception is logged, and whatever was gathered before it is
        /// returned, possibly an empty list.
        /// </summary>
        public async Task<IEnumerable<FoundLocation>> GetSearchResultsAsync(string query, ICommand command, string language = "en-US", double lat = 0, double lon = 0)
        {
            var rslts = new List<FoundLocation>();
            try
            {
                var mtKeyLookup = await GetSearchFuzzyAsync(new SearchFuzzyRequest()
                {
                    Language = language,
                    Typeahead = true,
                    Query = query,
                    Lat = lat,
                    Lon = lon,
                    Limit = 5
                }).ConfigureAwait(false);
                if (mtKeyLookup.Error is null)
                {
                    // Keeps only entries whose Type is exactly "Geography" and whose EntityType is
                    // exactly "Municipality", compared ordinally and case-sensitively. Other fuzzy
                    // hits are dropped here.
                    var reverseLookups = mtKeyLookup.Result.Results.Where(i => i.Type.Equals("Geography", StringComparison.Ordinal) && i.EntityType.Equals("Municipality", StringComparison.Ordinal)).Take(5).Select(e => new FoundLocation(e, command));
                    rslts.AddRange(reverseLookups);
                }

                // The fuzzy step adds at most five entries, so this test holds each time and the
                // address search runs whenever no exception came first.
                if (rslts.Count < 6)
                {
                    var mtKey2Lookup = await GetSearchAdressAsync(new SearchAddressRequest()
                    {
                        Language = language,
                        Typeahead = true,
                        Query = query,
                        Lat = lat,
                        Lon = lon,
                        Limit = 5
                    }).ConfigureAwait(false);
                    if (mtKey2Lookup.Error is null)
                    {
                        var reverseLookups = mtKey2Lookup.Result.Results.Take(5).Select(e => new FoundLocation(e, command));
                        rslts.AddRange(reverseLookups);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            return rslts;
        }

        /// <summary>
        ///     Reverse lookup of a readable place name for the given point, cached for the last rounded point
        /// </summary>
        /// <param name="lat"></param>
        /// <param name="lon"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public async Task<string> GetLocationNameAsync(double lat, double lon, string language = "en-US")
        {
            var rtrn = $"Lat: {lat:#0.0001}, Lon: {lon:#0.0001}";
            try
            {
                //0.001112f of a degree, or about 0.1112 kilometer
                var latRounded = Math.Round(lat, 3);
                // Rounding to three decimals makes nearby points share one cache entry: 47.60621
                // and 47.60649 both become 47.606, while 47.6066 becomes 47.607.
                var lonRounded = Math.Round(lon, 3);

                var testPt = new BasicGeoposition() { Latitude = latRounded, Longitude = lonRounded };
                // Exact double comparison works here because both sides come from the same
                // Math.Round call. A hit returns the stored name without a network request.
                if (testPt.Latitude == LastLookupPoint.Latitude && testPt.Longitude == LastLookupPoint.Longitude) { return LastNameLookup; }

                var findThisGeopoint = new Geopoint(testPt);

                rtrn = await CallKalesReverseLookupAsync(rtrn, findThisGeopoint, language);
                // The point is recorded only with its name, once the lookup has finished, so a
                // failed or still pending lookup never pairs it with another point's name.
                LastLookupPoint = testPt;
                LastNameLookup = rtrn;

                return rtrn;
            }
            catch (Exception ex)
            {
                // Any failure, including one from the download service, is logged through the
                // shared static logger when one is set, and the caller receives "Location N/A"
                // instead of an exception.
                var newException = new Exception("Lanvitix.Windows.Common.ForecastManager.GetLocationNameAsync() failed", ex);
                LoggingExtensions._logger?.LogException(newException);
            }

            return "Location N/A";
        }

        /// <summary>
        /// Overload used by the cached path. It discards the incoming text and reads the
        /// coordinates back from the Geopoint. It returns the coordinate overload's name, or an
        /// empty string when that finds none.
        /// </summary>
        private async Task<string> CallKalesReverseLookupAsync(string rtrn, Geopoint findThisGeopoint, string language)
        {
            rtrn = string.Empty;

            var name = await CallKalesReverseLookupAsync(findThisGeopoint.Position.Latitude, findThisGeopoint.Position.Longitude, language);
            if (name != string.Empty)
            {
                rtrn = name;
            }

            return rtrn;
        }

        /// <summary>
        /// Requests the reverse-geocoding endpoint with the separate geocoding key and returns the
        /// best name it can form. It returns an empty string when the response is null or has no
        /// usable fields. Exceptions from the download service are not caught here.
        /// </summary>
        private async Task<string> CallKalesReverseLookupAsync(double latitude, double longitude, string language)
        {
            string rtrn;
            AcmeReverseLocationInformation? result;
            // string.Create with the invariant culture keeps a '.' as the decimal separator on any
            // system locale. F4 sends four decimals, so 47.60621 becomes 47.6062.
            var fullEndPoint = string.Create(CultureInfo.InvariantCulture, $"https://geocode2.example/v1/reverse?lat={latitude:F4}&lon={longitude:F4}&language={language}&code={_geocodesKey}");
            result = await _downloadService.GetDataAsync<AcmeReverseLocationInformation?>(fullEndPoint).ConfigureAwait(false);
            rtrn = string.Empty;
            if (result != null)
            {
                var city = string.Empty;
                var state = string.Empty;

                if (!string.IsNullOrWhiteSpace(result.DisplayName))
                {
                    // A non-blank DisplayName wins outright, and the address parts are not read.
                    rtrn = result.DisplayName;
                }
                else
                {
                    // The first non-empty value among City, County (with " County" appended) and
                    // Ocean becomes the place part. The null-conditional reads cover a missing
                    // Address.
                    if (!string.IsNullOrEmpty(result.Address?.City))
                    {
                        city = result.Address.City;
                    }
                    else if (!string.IsNullOrEmpty(result.Address?.County))
                    {
                        city = result.Address.County + " County";
                    }
                    else if (!string.IsNullOrEmpty(result.Address?.Ocean))
                    {
                        city = result.Address.Ocean;
                    }

                    if (!string.IsNullOrEmpty(result.Address?.State))
                    {
                        state = result.Address.State;
                    }

                    if (!string.IsNullOrEmpty(city) || !string.IsNullOrEmpty(state))
                    {
                        // The two parts are joined with one space even when one is empty. County
                        // "Alpha" and State "Beta" give "Alpha County Beta", while a state alone
                        // gives " Beta" with a leading space.
                        rtrn = city + " " + state;
                    }
                }
            }

            return rtrn;
        }

        /// <summary>
        ///     Reverse lookup of a readable place name for the given point, without caching
        /// </summary>
        /// <param name="lat"></param>
        /// <param name="lon"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public async Task<string> GetSimpleLocationNameAsync(double lat, double lon, string language = "en-US")
        {
            // Coordinates go to the lookup unrounded. With no try block here, exceptions from the
            // download service reach the caller.
            var rtrn = await CallKalesReverseLookupAsync(lat, lon, language);

            return rtrn;
        }

        /// <summary>
        /// Formats the point with three invariant decimals and starts the telemetry request without
        /// awaiting it. Because the task is discarded, only exceptions thrown before the call
        /// returns are caught and logged here.
        /// </summary>
        private void PingCounter(BasicGeoposition lastLookupPoint)
        {
            try
            {
                var latitude = lastLookupPoint.Latitude.ToString("0.000", CultureInfo.InvariantCulture);
                var longitude = lastLookupPoint.Longitude.ToString("0.000", CultureInfo.InvariantCulture);

                var fullEndPoint = "https://geocode.example/ping?lat=" + latitude + "&lon=" + longitude;

                _ = _downloadService.SendTelemetryAsync(fullEndPoint);
            }
            catch (Exception ex)
            {
                LoggingExtensions._logger?.Log(ex);
                if (Debugger.IsAttached) { Debugger.Break(); }
            }
        }
    }
}
