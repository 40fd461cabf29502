// Stand-in for the AzureMapsToolkit package (not served here): only the search calls this program
// makes. Each one sends the Azure Maps REST request its callers imply (GET {baseDomain}/search/
// {fuzzy|address}/json with api-version, subscription-key and the request's set fields) and reads
// the JSON answer. As in the package, a failure is not thrown: it comes back in Response.Error.
using System.Globalization;
using AzureMapsToolkit.Search;
using Newtonsoft.Json;

namespace AzureMapsToolkit
{
    public class Response<T>
    {
        public T? Result { get; set; }
        public ErrorResponse? Error { get; set; }
    }

    public class ErrorResponse
    {
        public string? Code { get; set; }
        public string? Message { get; set; }
    }

    public class AzureMapsServices
    {
        private static readonly HttpClient SharedClient = new();
        private readonly string _key;
        private readonly string _baseDomain;

        public AzureMapsServices(string key, string baseDomain = "https://atlas.microsoft.com")
        {
            _key = key;
            _baseDomain = baseDomain.TrimEnd('/');
        }

        public Task<Response<SearchFuzzyResponse>> GetSearchFuzzy(SearchFuzzyRequest req) => GetAsync<SearchFuzzyResponse>("search/fuzzy/json", req);

        public Task<Response<SearchAddressResponse>> GetSearchAddress(SearchAddressRequest req) => GetAsync<SearchAddressResponse>("search/address/json", req);

        private async Task<Response<T>> GetAsync<T>(string path, SearchRequestBase req)
        {
            var query = new List<string> { "api-version=1.0", "subscription-key=" + Uri.EscapeDataString(_key), "query=" + Uri.EscapeDataString(req.Query ?? "") };
            void Add(string name, object? value)
            {
                if (value is not null)
                    query.Add(name + "=" + Uri.EscapeDataString(value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture)!));
            }
            Add("typeahead", req.Typeahead);
            Add("limit", req.Limit);
            Add("lat", req.Lat);
            Add("lon", req.Lon);
            Add("language", req.Language);

            try
            {
                using var answer = await SharedClient.GetAsync($"{_baseDomain}/{path}?{string.Join("&", query)}").ConfigureAwait(false);
                var body = await answer.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!answer.IsSuccessStatusCode)
                {
                    var error = JsonConvert.DeserializeObject<ErrorEnvelope>(body)?.Error;
                    return new Response<T> { Error = error ?? new ErrorResponse { Code = ((int)answer.StatusCode).ToString(CultureInfo.InvariantCulture), Message = answer.ReasonPhrase } };
                }
                return new Response<T> { Result = JsonConvert.DeserializeObject<T>(body) };
            }
            catch (Exception ex)
            {
                return new Response<T> { Error = new ErrorResponse { Code = ex.GetType().Name, Message = ex.Message } };
            }
        }

        private sealed class ErrorEnvelope
        {
            public ErrorResponse? Error { get; set; }
        }
    }
}

namespace AzureMapsToolkit.Search
{
    public abstract class SearchRequestBase
    {
        public string? Query { get; set; }
        public bool? Typeahead { get; set; }
        public int? Limit { get; set; }
        public double? Lat { get; set; }
        public double? Lon { get; set; }
        public string? Language { get; set; }
    }

    public class SearchFuzzyRequest : SearchRequestBase { }

    public class SearchAddressRequest : SearchRequestBase { }

    public class SearchResultAddress
    {
        public string? FreeformAddress { get; set; }
    }

    public class CoordinateAbbreviated
    {
        public double Lat { get; set; }
        public double Lon { get; set; }
    }

    public class SearchResultBase
    {
        public string? Type { get; set; }
        public SearchResultAddress? Address { get; set; }
        public CoordinateAbbreviated? Position { get; set; }
    }

    public class SearchFuzzyResult : SearchResultBase
    {
        public string? EntityType { get; set; }
    }

    public class SearchAddressResult : SearchResultBase { }

    public class SearchFuzzyResponse
    {
        public SearchFuzzyResult[] Results { get; set; } = [];
    }

    public class SearchAddressResponse
    {
        public SearchAddressResult[] Results { get; set; } = [];
    }
}
