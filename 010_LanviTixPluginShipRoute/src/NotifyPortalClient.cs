using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using LanviTix.Extension.LocationBridge.PluginSupport;

namespace LanviTix.Plugin.ShipRoute;

/// <summary>Result of one portal request. <see cref="FailureReason"/> is set whenever <see cref="Ok"/> is not;
/// <see cref="StatusCode"/> is set when the portal answered.</summary>
public sealed record NotifyResult(bool Ok, string? FailureReason, HttpStatusCode? StatusCode = null)
{
    /// <summary>The portal would not take the API key — changing the key is the only way on.</summary>
    public bool KeyRejected => StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden;

    /// <summary>The portal understood the request and found it wrong; the same request would be refused again.</summary>
    public bool Rejected => StatusCode is HttpStatusCode.BadRequest or HttpStatusCode.UnprocessableEntity;

    /// <summary>The portal holds a newer route than the one sent.</summary>
    public bool Conflict => StatusCode is HttpStatusCode.Conflict;

    public static NotifyResult Success(HttpStatusCode statusCode) => new(true, null, statusCode);

    public static NotifyResult Failure(string reason, HttpStatusCode? statusCode = null) => new(false, reason, statusCode);
}

/// <summary>
/// The Notify portal's two requests: <c>POST {base}/assets</c> with the position and
/// <c>PUT {base}/assets/{assetId}/route</c> with the whole route, each carrying the API key in
/// <see cref="ApiKeyHeader"/>. Owns its <c>HttpClient</c>, which <see cref="Dispose"/> releases.
/// </summary>
public sealed class NotifyPortalClient : IDisposable
{
    /// <summary>Per-request wall clock.</summary>
    public static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(15);

    /// <summary>The portal's authentication header.</summary>
    public const string ApiKeyHeader = "X-Api-Key";

    private readonly HttpClient _http;

    /// <summary>An optional handler replaces the default one; it is not disposed with the client.</summary>
    public NotifyPortalClient(HttpMessageHandler? handler = null)
    {
        _http = handler is null ? new HttpClient() : new HttpClient(handler, disposeHandler: false);
        _http.Timeout = RequestTimeout;
    }

    /// <summary>Where positions are posted.</summary>
    public static Uri AssetsUrl(Uri apiBaseUrl) => new(apiBaseUrl.ToString().TrimEnd('/') + "/assets");

    /// <summary>Where an asset's route is put.</summary>
    public static Uri RouteUrl(Uri apiBaseUrl, string assetId) => new(AssetsUrl(apiBaseUrl) + "/" + assetId + "/route");

    public Task<NotifyResult> PostPositionAsync(Uri apiBaseUrl, PluginSecret apiKey, JsonObject position, CancellationToken token) =>
        SendAsync(HttpMethod.Post, AssetsUrl(apiBaseUrl), apiKey, position, token);

    public Task<NotifyResult> PutRouteAsync(Uri apiBaseUrl, PluginSecret apiKey, string assetId, JsonObject route, CancellationToken token) =>
        SendAsync(HttpMethod.Put, RouteUrl(apiBaseUrl, assetId), apiKey, route, token);

    /// <summary>Only cancellation of <paramref name="token"/> propagates; every other failure becomes a result.</summary>
    private async Task<NotifyResult> SendAsync(HttpMethod method, Uri url, PluginSecret apiKey, JsonObject body, CancellationToken token)
    {
        try
        {
            using var request = new HttpRequestMessage(method, url)
            {
                Content = new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json"),
            };
            if (apiKey.Value is { } key)
                request.Headers.TryAddWithoutValidation(ApiKeyHeader, key);
            using var response = await _http.SendAsync(request, HttpCompletionOption.ResponseContentRead, token).ConfigureAwait(false);
            return response.IsSuccessStatusCode
                ? NotifyResult.Success(response.StatusCode)
                : NotifyResult.Failure($"HTTP {(int)response.StatusCode} {response.ReasonPhrase}".TrimEnd(), response.StatusCode);
        }
        catch (OperationCanceledException) when (token.IsCancellationRequested)
        {
            throw;
        }
        catch (Exception ex)
        {
            // No answer at all — no status code, so the reporter reads it as unreachable.
            return NotifyResult.Failure(ex.Message);
        }
    }

    /// <inheritdoc />
    public void Dispose() => _http.Dispose();
}
