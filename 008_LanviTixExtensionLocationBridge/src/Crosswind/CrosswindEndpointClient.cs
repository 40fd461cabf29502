using System.Net;
using LanviTix.Extension.LocationBridge.PluginSupport;

namespace LanviTix.Extension.LocationBridge.Crosswind;

/// <summary>Result of one endpoint request. Exactly one of <see cref="Response"/> / <see cref="FailureReason"/> is set when <see cref="Ok"/> says so.</summary>
public sealed record CrosswindFetchResult(
    bool Ok,
    CrosswindEndpointResponse? Response,
    string? FailureReason,
    string? RawBody,
    HttpStatusCode? StatusCode = null)
{
    /// <summary>A rejected <c>Subscription-Key</c> — a readiness state, not a network outage.</summary>
    public bool KeyRejected => StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden;

    /// <summary>Successful read.</summary>
    public static CrosswindFetchResult Success(CrosswindEndpointResponse response, string rawBody) =>
        new(true, response, null, rawBody);

    /// <summary>Any failure — network, status, empty body, unreadable response.</summary>
    public static CrosswindFetchResult Failure(string reason, string? rawBody, HttpStatusCode? statusCode = null) =>
        new(false, null, reason, rawBody, statusCode);
}

/// <summary>
/// The one-shot <c>GET</c> of the crosswind layers endpoint. Owns its <c>HttpClient</c>, which
/// <see cref="Dispose"/> releases.
/// </summary>
public sealed class CrosswindEndpointClient : IDisposable
{
    /// <summary>Per-request wall clock.</summary>
    public static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(15);

    /// <summary>The service's authentication header.</summary>
    public const string SubscriptionKeyHeader = "Subscription-Key";

    private readonly HttpClient _http;

    /// <summary>An optional <c>HttpMessageHandler</c> replaces the default one; it is not disposed
    /// with the client.</summary>
    public CrosswindEndpointClient(HttpMessageHandler? handler = null)
    {
        // A supplied handler is left undisposed so callers such as tests can reuse it across
        // clients.
        _http = handler is null ? new HttpClient() : new HttpClient(handler, disposeHandler: false);
        // The timeout ends up as an OperationCanceledException without token cancellation, so the
        // general catch reports it as a failure.
        _http.Timeout = RequestTimeout;
    }

    /// <summary>The exact request URL — observable, so configuration and the forecast window are testable without a server.</summary>
    public static Uri BuildUrl(Uri baseUrl, double lat, double lon, double heading, double forecastHours) =>
        new(string.Format(System.Globalization.CultureInfo.InvariantCulture,
            "{0}/layers/crosswind/{1:0.#####}/{2:0.#####}/{3:0.#}?hours={4:0.##}",
            baseUrl.ToString().TrimEnd('/'), lat, lon, heading, forecastHours));

    /// <summary>Performs the request. Only cancellation of <paramref name="token"/> propagates; every
    /// other failure becomes a typed <see cref="CrosswindFetchResult"/>.</summary>
    public Task<CrosswindFetchResult> FetchAsync(Uri url, CancellationToken token) =>
        FetchAsync(url, null, token);

    /// <summary>Performs one authenticated request when the caller supplies the configured key.</summary>
    public async Task<CrosswindFetchResult> FetchAsync(Uri url, PluginSecret? key, CancellationToken token)
    {
        // Every path but caller cancellation returns a result, so the poll loop needs no exception
        // handling of its own.
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            string? authenticationKey = key?.Value;
            // With no key, the request goes out unauthenticated; 401/403 responses then surface as
            // KeyRejected.
            if (authenticationKey is not null)
                request.Headers.TryAddWithoutValidation(SubscriptionKeyHeader, authenticationKey);
            using HttpResponseMessage response = await _http.SendAsync(
                request, HttpCompletionOption.ResponseContentRead, token);
            // The body is read even for error statuses so it can be kept as RawBody for
            // diagnostics.
            string body = await response.Content.ReadAsStringAsync(token);

            if (!response.IsSuccessStatusCode)
                return CrosswindFetchResult.Failure(
                    $"HTTP {(int)response.StatusCode} {response.ReasonPhrase}".TrimEnd(), body, response.StatusCode);
            // An empty successful body carries no status code, so it is never reported as
            // KeyRejected.
            if (string.IsNullOrWhiteSpace(body))
                return CrosswindFetchResult.Failure("the endpoint returned an empty response", body);

            CrosswindEndpointResponse? parsed = CrosswindEndpointResponse.Parse(body, out string? parseError);
            return parsed is null
                ? CrosswindFetchResult.Failure(
                    parseError ?? "the response could not be read as crosswind data", body)
                : CrosswindFetchResult.Success(parsed, body);
        }
        catch (OperationCanceledException) when (token.IsCancellationRequested)
        {
            // Only the caller's token rethrows; a timeout's cancellation is not from that token
            // and becomes a Failure.
            throw;                                                          // cancellation is control flow, not a failure
        }
        catch (Exception ex)
        {
            // Network errors have no raw body or status, so RawBody is null.
            return CrosswindFetchResult.Failure(ex.Message, null);
        }
    }

    /// <inheritdoc />
    public void Dispose() => _http.Dispose();
}
