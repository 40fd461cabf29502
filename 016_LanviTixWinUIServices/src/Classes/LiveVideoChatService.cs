using System.Net;
using System.Net.Http.Headers;
using Acme.Core;
using Acme.Core.Helpers;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.LiveVideoChat;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes;

/// <summary>
/// This class is used to call LiveVideoChat APIs.
/// </summary>
public class LiveVideoChatService : ILiveVideoChatService
{
    private readonly IMSAuthService mSAuthService;
    private readonly IClientSettings clientSettings;
    private readonly ILanviTixLogger? logger;
    private readonly IHttpClientService httpClientService;
    private readonly string liveVideoChatBaseUrl;
    private readonly string liveVideoChatShareProfileScope;
    private readonly string liveVideoStaticViewSnapshotBaseUrl;
    private readonly IDeviceRegistrationService deviceRegistrationService;
    /// <summary>
    /// Guards snapshotRetryAfterUtc, which DateTimeOffset cannot update atomically and which
    /// concurrent snapshot calls read and write.
    /// </summary>
    private readonly object snapshotRateLimitLock = new();
    private DateTimeOffset snapshotRetryAfterUtc = DateTimeOffset.MinValue;

    /// <summary>
    /// Creates a new instance of <see cref="LiveVideoChatService"/>.
    /// </summary>
    /// <param name="httpClientService">The <see cref="IHttpClientService"/> to be used by this LiveVideoChat service.</param>
    /// <param name="liveVideoChatShareProfileScope">The scope of the MSAL microsoft authentication api</param>
    /// <param name="clientSettings">The <see cref="IClientSettings"/> to be used by this LiveVideoChat service.</param>
    /// <param name="mSAuthService">The <see cref="IMSAuthService"/> that provides the access tokens for the APIs.</param>
    /// <param name="logger"> The logger to use or null if none.</param>
    /// <param name="liveVideoChatBaseUrl">The LiveVideoChat base url target.</param>
    /// <param name="liveVideoStaticViewSnapshotBaseUrl">The live video static view snapshot base url format to use.
    /// The room key is inserted into it with <see cref="string.Format(string, object)"/>.</param>
    /// <param name="deviceRegistrationService">The <see cref="IDeviceRegistrationService"/> that provides the
    /// edge ticket sent with snapshot requests.</param>
    public LiveVideoChatService(IHttpClientService httpClientService, string liveVideoChatShareProfileScope,
        IClientSettings clientSettings, IMSAuthService mSAuthService, ILanviTixLogger? logger, 
        string liveVideoChatBaseUrl, string liveVideoStaticViewSnapshotBaseUrl,
        IDeviceRegistrationService deviceRegistrationService)
    {
        this.mSAuthService = mSAuthService;
        this.clientSettings = clientSettings;
        this.logger = logger;
        this.httpClientService = httpClientService;
        this.liveVideoChatBaseUrl = liveVideoChatBaseUrl;
        this.liveVideoChatShareProfileScope = liveVideoChatShareProfileScope;
        this.liveVideoStaticViewSnapshotBaseUrl = liveVideoStaticViewSnapshotBaseUrl;
        this.deviceRegistrationService = deviceRegistrationService;
    }
    /// <inheritdoc/>
    public async Task<bool> RefreshOAuthTokenAsync()
    {
        var token = await mSAuthService.AcquireNewAccessTokenForScopeAsync(liveVideoChatShareProfileScope);
        return !string.IsNullOrWhiteSpace(token);
    }
    /// <inheritdoc/>
    public async Task<HttpStatusCodeResponse<LVCChatAccess>> GetChatAccessAsync()
    {
        var token = await mSAuthService.GetAccessTokenForScopeAsync(liveVideoChatShareProfileScope);
        var authorizationHeaderValue = new AuthenticationHeaderValue("Bearer", token);
        var url = liveVideoChatBaseUrl + "/access";
        var (retVal, httpStatusCode) = await httpClientService.GetDataCodeAsync(url, authorizationHeaderValue);
        switch (httpStatusCode)
        {
            case HttpStatusCode.OK:
                // An empty body is treated as an error here, unlike the profile calls, which only
                // reject null.
                if (string.IsNullOrWhiteSpace(retVal))
                {
                    throw new InvalidOperationException("The Chat access response was empty.");
                }
                var responseObject = JsonConvert.DeserializeObject<LVCChatAccess>(retVal) ??
                    throw new InvalidOperationException("The Chat access response was invalid.");
                return new HttpStatusCodeResponse<LVCChatAccess>(httpStatusCode, responseObject);
            default:
                // Any status other than OK throws, so the manager records access as failed.
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<LVCChatAccess>>(httpStatusCode);
        }
    }
    /// <inheritdoc/>
    public async Task<HttpStatusCodeResponse<LVCProfileResponse>> GetProfileAsync(bool verbose = true)
    {
        var token = await mSAuthService.GetAccessTokenForScopeAsync(liveVideoChatShareProfileScope);
        var authorizationHeaderValue = new AuthenticationHeaderValue("Bearer", token);
        var url = liveVideoChatBaseUrl + "/profile";
        url = UriHelper.CreateUriWithParameterAvoidDefaultValues(url, new Dictionary<string, (object, object)>()
        { { "verbose", (false, verbose) } });
        var (retVal, httpStatusCode) = await httpClientService.GetDataCodeAsync(url, authorizationHeaderValue);
        switch (httpStatusCode)
        {
            case HttpStatusCode.OK:
                if (retVal != null)
                {
                    var responseObject = JsonConvert.DeserializeObject<LVCProfileResponse>(retVal);
                    return new HttpStatusCodeResponse<LVCProfileResponse>(httpStatusCode, responseObject);
                }
                // OK with a null body is treated like an unexpected status.
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<LVCProfileResponse>>(httpStatusCode);
            case HttpStatusCode.NotFound: // 404 User hasn't been provisioned for LVC
            case HttpStatusCode.NotAcceptable: // 406 OAuth token is inactive
                // Expected outcomes that return a status with no model instead of throwing, so
                // callers can tell an unprovisioned user from a failure.
                return new HttpStatusCodeResponse<LVCProfileResponse>(httpStatusCode, null);
            default:
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<LVCProfileResponse>>(httpStatusCode);
        }
    }
    /// <summary>
    /// Updates the User's LiveVideoChat information.
    /// </summary>
    /// <param name="partialUpdateRequestV3">The <see cref="LVCPartialUpdateRequestV3"/> object that needs updating.</param>
    /// <param name="verbose">The flag to signal whether to return the result - the new profile - as part
    /// of the response to the update request.</param>
    /// <returns>An awaitable <see cref="Task{LVCProfileResponse}"/> that contains a nullable <see cref="LVCProfileResponse"/> object containing the User's 
    /// LiveVideoChat updated information and the HttpStatusCode of the http request.</returns>
    public async Task<HttpStatusCodeResponse<LVCProfileResponse>> UpdateProfileAsync(
        LVCPartialUpdateRequestV3 partialUpdateRequestV3, bool verbose = true)
    {
        var token = await mSAuthService.GetAccessTokenForScopeAsync(liveVideoChatShareProfileScope);
        var authorizationHeaderValue = new AuthenticationHeaderValue("Bearer", token);
        var url = liveVideoChatBaseUrl + "/profile";
        var requestBody = JsonConvert.SerializeObject(partialUpdateRequestV3);
        url = UriHelper.CreateUriWithParameterAvoidDefaultValues(url, new Dictionary<string, (object, object)>()
        { { "verbose", (false, verbose) } });
        var (retVal, httpStatusCode) = await httpClientService.PatchDataCodeAsync(
            url,
            requestBody,
            authorizationHeaderValue);
        switch (httpStatusCode)
        {
            case HttpStatusCode.OK:
                if (retVal != null)
                {
                    var responseObject = JsonConvert.DeserializeObject<LVCProfileResponse>(retVal);
                    return new HttpStatusCodeResponse<LVCProfileResponse>(httpStatusCode, responseObject);
                }
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<LVCProfileResponse>>(httpStatusCode);
            case HttpStatusCode.NotFound: // 404 User hasn't been provisioned for LVC
            case HttpStatusCode.NotAcceptable: // 406 OAuth token is inactive
                return new HttpStatusCodeResponse<LVCProfileResponse>(httpStatusCode, null);
            default:
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<LVCProfileResponse>>(httpStatusCode);
        }
    }
    /// <summary>
    /// Provisions the User with LiveVideoChat Publisher.
    /// </summary>
    /// <param name="provisionRequest">The <see cref="LVCProvisionPostRequestV3"/> object.</param>
    /// <param name="verbose">Whether to ask the API to send back
    /// the profile or not. Default is <see langword="true"/>.</param>
    /// <returns> An awaitable <see cref="HttpStatusCodeResponse{LVCProvisionResponse}"/> that contains a nullable <see cref="LVCProvisionResponse"/> object containing the User's 
    /// newly registered LiveVideoChat and the HttpStatusCode of the http request.</returns>
    public async Task<HttpStatusCodeResponse<LVCProvisionResponse>> PostProvisionV3Async(
        LVCProvisionPostRequestV3 provisionRequest, bool verbose = true)
    {
        var token = await mSAuthService.GetAccessTokenForScopeAsync(liveVideoChatShareProfileScope);
        var authorizationHeaderValue = new AuthenticationHeaderValue("Bearer", token);
        var url = liveVideoChatBaseUrl + "/publishers/provision";
        url = UriHelper.CreateUriWithParameterAvoidDefaultValues(url, new Dictionary<string, (object, object)>()
        { { "verbose", (false, verbose) } });
        var requestBody = JsonConvert.SerializeObject(provisionRequest);
        var (retVal, httpStatusCode) = await httpClientService.PostDataCodeAsync(
            url,
            requestBody,
            authorizationHeaderValue);
        switch (httpStatusCode)
        {
            case HttpStatusCode.OK:
                if (retVal != null)
                {
                    var responseObject = JsonConvert.DeserializeObject<LVCProvisionResponse>(retVal);
                    return new HttpStatusCodeResponse<LVCProvisionResponse>(httpStatusCode, responseObject);
                }
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<LVCProvisionResponse>>(httpStatusCode);
            case HttpStatusCode.BadRequest: // 400 Failed Request any missing or incorrect parameters 
            case HttpStatusCode.NotFound: // 404 User hasn't been provisioned for LVC
            case HttpStatusCode.NotAcceptable: // 406 OAuth token is inactive
                return new HttpStatusCodeResponse<LVCProvisionResponse>(httpStatusCode, null);
            // The 422 body carries the validation errors and is deserialized into the same
            // response type so the caller can show them.
            case HttpStatusCode.UnprocessableEntity:
                // v3 specific exception that returns the validation errors
                var postProvision422Exception = retVal == null ? null : JsonConvert.DeserializeObject<LVCProvisionResponse>(retVal);
                return new HttpStatusCodeResponse<LVCProvisionResponse>(httpStatusCode, postProvision422Exception);
            default:
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<LVCProvisionResponse>>(httpStatusCode);
        }
    }
    /// <summary>
    /// Gets a snapshot of a public camera's live video. Sends the device's edge
    /// ticket for authentication when one is available.
    /// </summary>
    /// <param name="roomMediaType">The room media type, e.g. "webrtc".</param>
    /// <param name="roomId">The room id, e.g. "share/123456/abc".</param>
    /// <returns>The snapshot and the HttpStatusCode of the request. The snapshot is <see langword="null"/> while
    /// rate limited and for unauthorized, not found, too many requests and server error responses; other
    /// non-success responses throw.</returns>
    public async Task<HttpStatusCodeResponse<LVCStaticViewSnapshot>> GetStaticViewSnapshotAsync(string roomMediaType, string roomId)
    {
        // Short-circuits without any network call while a previous 429 retry time is still in the
        // future; callers see a synthetic 429.
        if (IsSnapshotRateLimited)
        {
            return new HttpStatusCodeResponse<LVCStaticViewSnapshot>(HttpStatusCode.TooManyRequests, null);
        }
        var key = roomMediaType + ":" + roomId;
        string urlString = string.Format(liveVideoStaticViewSnapshotBaseUrl, key);
        // The ticket is optional; without one the request goes out with no extra headers.
        var edgeTicketInfo = await deviceRegistrationService.GetEdgeTicketInfoAsync(false);
        var edgeTicket = edgeTicketInfo?.EdgeTicket;
        HttpRequestHeaderSet? httpRequestHeaderSet = null;
        if (!string.IsNullOrWhiteSpace(edgeTicket))
        {
            httpRequestHeaderSet = new HttpRequestHeaderSet();
            httpRequestHeaderSet.HeaderList.Add("x-mrs-edge-ticket", new List<string>() { edgeTicket });
        }
        // Checked again because the edge-ticket await may have taken long enough for another call
        // to hit a 429 in the meantime.
        if (IsSnapshotRateLimited)
        {
            return new HttpStatusCodeResponse<LVCStaticViewSnapshot>(HttpStatusCode.TooManyRequests, null);
        }
        using var response = await httpClientService.GetResponseMessageAsync(urlString, httpRequestHeaderSet);
        var httpStatusCode = response.StatusCode;
        if (httpStatusCode == HttpStatusCode.TooManyRequests)
        {
            // The retry time comes from the Retry-After header relative to now; for example, a
            // header of 30 seconds received at 12:00:00 blocks snapshots until 12:00:30.
            var retryAtUtc = HttpRetryAfterHelper.GetRetryAtUtc(response.Headers, DateTimeOffset.UtcNow);
            lock (snapshotRateLimitLock)
            {
                // Only move the deadline forward, so a shorter Retry-After from a concurrent
                // response cannot cut short a longer back-off already in force.
                if (retryAtUtc > snapshotRetryAfterUtc)
                {
                    snapshotRetryAfterUtc = retryAtUtc;
                }
            }
            // Returned before reading the body, since a rate-limited response yields no snapshot.
            return new HttpStatusCodeResponse<LVCStaticViewSnapshot>(httpStatusCode, null);
        }
        var retVal = await response.Content.ReadAsStringAsync();
        switch (httpStatusCode)
        {
            case HttpStatusCode.OK:
                if (retVal != null)
                {
                    var responseObject = JsonConvert.DeserializeObject<LVCStaticViewSnapshot>(retVal);
                    return new HttpStatusCodeResponse<LVCStaticViewSnapshot>(httpStatusCode, responseObject);
                }
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<LVCStaticViewSnapshot>>(httpStatusCode);
            // Expected non-success responses that yield no snapshot: unauthorized (401),
            // not found (404), too many requests (429) and server errors (5xx).
            case HttpStatusCode.Unauthorized:
            case HttpStatusCode.NotFound:
            // Also reached when the 429 arrives after the early return above was skipped; kept so
            // the switch lists every expected non-success status.
            case HttpStatusCode.TooManyRequests:
            // Covers every 5xx code, 500 through 599.
            case >= HttpStatusCode.InternalServerError and < (HttpStatusCode)600:
                return new HttpStatusCodeResponse<LVCStaticViewSnapshot>(httpStatusCode, null);
            default:
                return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<LVCStaticViewSnapshot>>(httpStatusCode);
        }
    }

    private bool IsSnapshotRateLimited
    {
        get
        {
            lock (snapshotRateLimitLock)
            {
                // UtcNow rather than local time so clock changes from time zones or daylight
                // saving do not move the deadline.
                return DateTimeOffset.UtcNow < snapshotRetryAfterUtc;
            }
        }
    }

    private static List<PhotoShareProvisionPostResponse422V3ExceptionDetail> DeserializeV3ValidationDetails(string? rawResponse)
    {
        // An empty or whitespace body gives an empty list rather than null.
        if (string.IsNullOrWhiteSpace(rawResponse))
        {
            return new List<PhotoShareProvisionPostResponse422V3ExceptionDetail>();
        }
        return JsonConvert.DeserializeObject<List<PhotoShareProvisionPostResponse422V3ExceptionDetail>>(rawResponse)
            ?? new List<PhotoShareProvisionPostResponse422V3ExceptionDetail>();
    }
}
