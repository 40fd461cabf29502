/*
 * Each public method builds a URL under one of the configured base URLs and gets a bearer token
 * for the profile or assets scope. It sends the request through CallAsync and turns the resulting
 * (body, status) pair into a typed response. Read deserialises a 200 with a body, gives a null
 * model for a refusal code and hands every other status to ExceptionEmitterHelper. Text accepts
 * any 2xx as raw text, and Status passes the code through whatever it is. Detailed adds 422
 * validation details for the V3 profile calls. The thumbnail call alone reads the raw response
 * message.
 */
using System.Net;
using System.Net.Http.Headers;
using Acme.Core;
using LanviTix.WinUI.Common.Models.PhotoShare;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using Newtonsoft.Json;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.Services;

/// <summary>
/// Calls the PhotoShare APIs (profile and provisioning on the profile scope, photos, comments, likes and map
/// markers on the assets scope) with the user's bearer token, in the style of LiveVideoChatService: OK gives the
/// model (a text call takes any 2xx, with its body), the refusals the callers switch on give the status without a
/// model, anything else throws. The service is not in this repository; resource paths below the configured base
/// URLs follow the method names.
/// </summary>
public class PhotoShareService(
    IHttpClientService httpClientService, string profileScope, string assetsScope, IClientSettings clientSettings,
    IMSAuthService mSAuthService, ILanviTixLogger logger, string profileBaseUrl, string profileBaseUrlV3,
    string photosBaseUrl, string oldPhotosBaseUrl, string photoTilesBaseUrl, string thumbnailsBaseUrl) : IPhotoShareService
{
    /// <summary>
    /// The refusal codes: Read and the thumbnail call answer these with the status and no model
    /// instead of going to ExceptionEmitterHelper.
    /// </summary>
    private static readonly HttpStatusCode[] Refusals = [HttpStatusCode.BadRequest, HttpStatusCode.Unauthorized, HttpStatusCode.PaymentRequired,
        HttpStatusCode.Forbidden, HttpStatusCode.NotFound, HttpStatusCode.MethodNotAllowed, HttpStatusCode.NotAcceptable, HttpStatusCode.UnprocessableEntity];

    /// <summary>
    /// Raised by DeleteProfileV3Async with whatever status the delete returned, success or not.
    /// </summary>
    public event TypedEventHandler<IPhotoShareService, HttpStatusCode> DeleteProfileEventV3;
    public event TypedEventHandler<IPhotoShareService, HttpStatusCode> DeleteProfileEvent;

    /// <summary>
    /// bool.ToString gives "True"/"False", so it is lower-cased to send verbose=true or
    /// verbose=false.
    /// </summary>
    public async Task<PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProfileResponseV3>> GetProfileV3Async(bool verbose = true)
        => Detailed<PhotoShareProfileResponseV3>(await CallAsync(HttpMethod.Get, profileScope, $"{profileBaseUrlV3}/profile?verbose={verbose.ToString().ToLowerInvariant()}"));

    public async Task<PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProfileResponseV3>> UpdateProfileV3Async(
        PhotoShareProfilePartialUpdateRequestV3 photoShareProfilePartialUpdateRequest, bool verbose = true)
        => Detailed<PhotoShareProfileResponseV3>(await CallAsync(HttpMethod.Patch, profileScope,
            $"{profileBaseUrlV3}/profile?verbose={verbose.ToString().ToLowerInvariant()}", JsonConvert.SerializeObject(photoShareProfilePartialUpdateRequest)));

    /// <summary>
    /// A 422 here keeps its validation details through Detailed; other codes follow Read.
    /// </summary>
    public async Task<PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProvisioningStatusResponseV3?>> PostProvisionV3Async(
        PhotoShareProvisionPostRequestV3 photoShareProvisionPostRequest, bool verbose = true)
        => Detailed<PhotoShareProvisioningStatusResponseV3?>(await CallAsync(HttpMethod.Post, profileScope,
            $"{profileBaseUrlV3}/provision?verbose={verbose.ToString().ToLowerInvariant()}", JsonConvert.SerializeObject(photoShareProvisionPostRequest)));

    public async Task<HttpStatusCodeResponse<HttpStatusCode>> DeleteProfileV3Async()
    {
        // A delete returns only a status. The event fires before the response is built and for
        // every code, including failures.
        var (_, code) = await CallAsync(HttpMethod.Delete, profileScope, $"{profileBaseUrlV3}/profile");
        DeleteProfileEventV3?.Invoke(this, code);
        return new HttpStatusCodeResponse<HttpStatusCode>(code, code);
    }

    /// <summary>
    /// The version is escaped because it goes into the query string. It defaults to the value shown
    /// when callers pass none.
    /// </summary>
    public async Task<HttpStatusCodeResponse<PhotoShareProfileResponse>> GetProfileAsync(string version = "2024-12-16")
        => Read<PhotoShareProfileResponse>(await CallAsync(HttpMethod.Get, profileScope, $"{profileBaseUrl}/profile?api-version={Uri.EscapeDataString(version)}"));

    /// <summary>
    /// Text accepts any 2xx, so a 204 with no body yields a null model instead of an exception.
    /// </summary>
    public async Task<HttpStatusCodeResponse<string>> PutProfileAsync(PhotoShareProfilePartialUpdateRequest photoShareProfilePartialUpdateRequest)
        => Text(await CallAsync(HttpMethod.Put, profileScope, $"{profileBaseUrl}/profile", JsonConvert.SerializeObject(photoShareProfilePartialUpdateRequest)));

    public async Task<HttpStatusCodeResponse<HttpStatusCode>> DeleteProfileAsync()
    {
        var (_, code) = await CallAsync(HttpMethod.Delete, profileScope, $"{profileBaseUrl}/profile");
        DeleteProfileEvent?.Invoke(this, code);
        return new HttpStatusCodeResponse<HttpStatusCode>(code, code);
    }

    /// <summary>
    /// The upload result is returned as text under the same any-2xx rule.
    /// </summary>
    public async Task<HttpStatusCodeResponse<string>> UploadPhotoAsync(PhotoUploadRequestV2 photoUploadRequestV2)
        => Text(await CallAsync(HttpMethod.Post, assetsScope, $"{photosBaseUrl}/photos", JsonConvert.SerializeObject(photoUploadRequestV2)));

    public async Task<HttpStatusCodeResponse<string[]>> GetMyIdsAsync()
        => Read<string[]>(await CallAsync(HttpMethod.Get, assetsScope, $"{photosBaseUrl}/photos/mine"));

    public async Task<HttpStatusCodeResponse<string[]>> GetPopularPhotosAsync()
        => Read<string[]>(await CallAsync(HttpMethod.Get, assetsScope, $"{photosBaseUrl}/photos/popular"));

    /// <summary>
    /// Invariant formatting keeps the decimal point culture-free, so 47.5 is sent as 47.5 even
    /// where the current culture writes 47,5.
    /// </summary>
    public async Task<HttpStatusCodeResponse<string[]>> GetNearyByPhotosAsync(double latitude, double longitude)
        => Read<string[]>(await CallAsync(HttpMethod.Get, assetsScope,
            FormattableString.Invariant($"{photosBaseUrl}/photos/nearby?latitude={latitude}&longitude={longitude}")));

    /// <summary>
    /// Photo ids are escaped because they form a path segment.
    /// </summary>
    public async Task<HttpStatusCodeResponse<PhotoShareCommentResponse[]>> GetCommentsAsync(string photoId)
        => Read<PhotoShareCommentResponse[]>(await CallAsync(HttpMethod.Get, assetsScope, $"{photosBaseUrl}/photos/{Uri.EscapeDataString(photoId)}/comments"));

    /// <summary>
    /// Status never throws or logs. Callers must check the returned code themselves, since 500
    /// comes back just like 201.
    /// </summary>
    public async Task<HttpStatusCodeResponse<HttpStatusCode>> PostCommentAsync(string photoId, PhotoShareCommentResponse comment)
        => Status(await CallAsync(HttpMethod.Post, assetsScope, $"{photosBaseUrl}/photos/{Uri.EscapeDataString(photoId)}/comments", JsonConvert.SerializeObject(comment)));

    /// <summary>
    /// A POST with an empty body. CallAsync would substitute the same empty string for a null body.
    /// </summary>
    public async Task<HttpStatusCodeResponse<HttpStatusCode>> LikeAsync(string photoId)
        => Status(await CallAsync(HttpMethod.Post, assetsScope, $"{photosBaseUrl}/photos/{Uri.EscapeDataString(photoId)}/like", string.Empty));

    /// <summary>
    /// Unlike goes through CallAsync's delete branch, so only the status is returned.
    /// </summary>
    public async Task<HttpStatusCodeResponse<HttpStatusCode>> UnlikeAsync(string photoId)
        => Status(await CallAsync(HttpMethod.Delete, assetsScope, $"{photosBaseUrl}/photos/{Uri.EscapeDataString(photoId)}/like"));

    public async Task<HttpStatusCodeResponse<PhotoShareVoteResponse>> GetLikeVoteAsync(string photoId)
        => Read<PhotoShareVoteResponse>(await CallAsync(HttpMethod.Get, assetsScope, $"{photosBaseUrl}/photos/{Uri.EscapeDataString(photoId)}/like"));

    public async Task<HttpStatusCodeResponse<PhotoDataResponse>> GetPhotoDataAsync(string photoId)
        => Read<PhotoDataResponse>(await CallAsync(HttpMethod.Get, assetsScope, $"{photosBaseUrl}/photos/{Uri.EscapeDataString(photoId)}"));

    /// <summary>The image bytes with the caching headers the thumbnail server sent.</summary>
    public async Task<HttpStatusCodeResponse<PhotoResponse>> GetPhotoThumbnailAsync(string photoId, int size = 100)
    {
        // Goes straight to the response message to get the bytes and headers. The using disposes
        // it after the model is built.
        using var response = await httpClientService.GetResponseMessageAsync(
            $"{thumbnailsBaseUrl}/{Uri.EscapeDataString(photoId)}?size={size}", await HeadersAsync(assetsScope));
        // Only 200 is a success here, so 204 or 206 go to the refusal check and otherwise to the
        // exception helper.
        if (response.StatusCode != HttpStatusCode.OK)
        {
            return Refusals.Contains(response.StatusCode)
                ? new HttpStatusCodeResponse<PhotoResponse>(response.StatusCode, null)
                : ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<PhotoResponse>>(response.StatusCode);
        }
        var content = response.Content;
        // Missing headers fall back: length 0, empty cache-control and content type, and the
        // current UTC time as last-modified.
        return new HttpStatusCodeResponse<PhotoResponse>(response.StatusCode, new PhotoResponse
        {
            ImageContent = await content.ReadAsByteArrayAsync(),
            CacheControl = response.Headers.CacheControl?.ToString() ?? string.Empty,
            ContentLength = (ulong)(content.Headers.ContentLength ?? 0),
            ContentType = content.Headers.ContentType?.MediaType ?? string.Empty,
            LastModified = content.Headers.LastModified?.UtcDateTime ?? DateTime.UtcNow,
        });
    }

    /// <summary>
    /// The token comes back as raw text under the any-2xx rule.
    /// </summary>
    public async Task<HttpStatusCodeResponse<string>> GetMyMarkersTokenAsync()
        => Text(await CallAsync(HttpMethod.Get, assetsScope, $"{photoTilesBaseUrl}/markers/mine/token"));

    public async Task<HttpStatusCodeResponse<PhotoShareMarker[]>> GetMyMarkersByTokenAsync(string markersToken)
        => Read<PhotoShareMarker[]>(await CallAsync(HttpMethod.Get, assetsScope, MarkersUrl(markersToken)));

    /// <summary>The URL of the user's own markers (what the map layer loads), made from a fresh markers token.</summary>
    public async Task<HttpStatusCodeResponse<string>> GetMyMarkersWithTokenURLAsync()
    {
        // Refusal and non-refusal codes from the token call reach this method as they do in Text.
        // A refusal leaves the model null.
        var token = await GetMyMarkersTokenAsync();
        // The token's status is passed on, and the URL is null when the token is null or blank,
        // e.g. after a 401.
        return new HttpStatusCodeResponse<string>(token.HttpStatusCode,
            string.IsNullOrWhiteSpace(token.Model) ? null : MarkersUrl(token.Model));
    }

    /// <summary>
    /// Zoom, x and y become three path segments in that order, unescaped since they are integers.
    /// </summary>
    public async Task<HttpStatusCodeResponse<PhotoShareMarker[]>> GetPopularMarkersByQuadZoneAsync(int quadPortionZoom, int quadPortionX, int quadPortionY)
        => Read<PhotoShareMarker[]>(await CallAsync(HttpMethod.Get, assetsScope, $"{photoTilesBaseUrl}/markers/popular/{quadPortionZoom}/{quadPortionX}/{quadPortionY}"));

    /// <summary>
    /// Double quotes at both ends are trimmed before escaping, so a token body of "abc" in quotes
    /// becomes the segment abc.
    /// </summary>
    private string MarkersUrl(string markersToken) => $"{photoTilesBaseUrl}/markers/{Uri.EscapeDataString(markersToken.Trim('"'))}";

    /// <summary>
    /// Asks the auth service for a token for the given scope on each call; this class does not keep
    /// one.
    /// </summary>
    private async Task<HttpRequestHeaderSet> HeadersAsync(string scope)
        => new() { AuthenticationHeaderValue = new AuthenticationHeaderValue("Bearer", await mSAuthService.GetAccessTokenForScopeAsync(scope)) };

    /// <summary>
    /// Chooses the client call by method. POST sends an empty string when there is no body, while
    /// PUT and PATCH pass the body as given. Every other method takes the delete branch, which
    /// yields a null body.
    /// </summary>
    private async Task<(string? Body, HttpStatusCode Code)> CallAsync(HttpMethod method, string scope, string url, string? body = null)
    {
        var headers = await HeadersAsync(scope);
        if (method == HttpMethod.Get) return await httpClientService.GetDataCodeAsync(url, headers);
        if (method == HttpMethod.Post) return await httpClientService.PostDataCodeAsync(url, body ?? string.Empty, headers);
        if (method == HttpMethod.Put) return await httpClientService.PutDataCodeAsync(url, body, headers);
        if (method == HttpMethod.Patch) return await httpClientService.PatchDataCodeAsync(url, body, headers);
        return (null, await httpClientService.DeleteDataCodeAsync(url, headers));
    }

    /// <summary>
    /// A 200 with a null body does not match the first branch. Since 200 is not a refusal, it ends
    /// at ExceptionEmitterHelper along with 201 and 5xx codes.
    /// </summary>
    private HttpStatusCodeResponse<T> Read<T>((string? Body, HttpStatusCode Code) result)
    {
        if (result.Code == HttpStatusCode.OK && result.Body is not null)
            return new HttpStatusCodeResponse<T>(result.Code, JsonConvert.DeserializeObject<T>(result.Body));
        if (Refusals.Contains(result.Code))
        {
            logger.Log($"PhotoShare refused with {result.Code}", Microsoft.Extensions.Logging.LogLevel.Warning);
            // Refusals are logged as warnings and carry the type's default model, which is null
            // for the reference types used here.
            return new HttpStatusCodeResponse<T>(result.Code, default);
        }
        return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<T>>(result.Code);
    }

    /// <summary>
    /// Worked cases: 204 with no body gives (204, null). 404 goes through Read and gives (404,
    /// null). 500 goes through Read and reaches the exception helper.
    /// </summary>
    private HttpStatusCodeResponse<string> Text((string? Body, HttpStatusCode Code) result)
        => (int)result.Code is >= 200 and <= 299
            ? new HttpStatusCodeResponse<string>(result.Code, result.Body)
            : Read<string>(result);

    /// <summary>
    /// No branching: the status is both the code and the model.
    /// </summary>
    private static HttpStatusCodeResponse<HttpStatusCode> Status((string? Body, HttpStatusCode Code) result)
        => new(result.Code, result.Code);

    /// <summary>As Read, with a 422's validation details and raw body kept for the registration pages.</summary>
    private PhotoShareDetailedHttpStatusCodeResponse<T> Detailed<T>((string? Body, HttpStatusCode Code) result)
    {
        // A 422 body is read as a list of details, and a blank body gives an empty list. The raw
        // body is kept, or an empty string when it is null.
        if (result.Code == HttpStatusCode.UnprocessableEntity)
        {
            var details = string.IsNullOrWhiteSpace(result.Body) ? null
                : JsonConvert.DeserializeObject<List<PhotoShareProvisionPostResponse422V3ExceptionDetail>>(result.Body);
            return new PhotoShareDetailedHttpStatusCodeResponse<T>(result.Code, details ?? [], result.Body ?? string.Empty);
        }
        // Every other code follows Read, so a 422 is the one refusal that is not logged.
        var read = Read<T>(result);
        return new PhotoShareDetailedHttpStatusCodeResponse<T>(read.HttpStatusCode, read.Model);
    }
}
