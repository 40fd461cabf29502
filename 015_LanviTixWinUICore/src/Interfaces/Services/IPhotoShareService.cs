/*
 * Declares the photo sharing calls. Profiles can be fetched, updated, provisioned and deleted in a
 * V3 form with detailed responses or in an unversioned form. Other calls cover photo upload, photo
 * ids, popular and nearby photos, thumbnails, photo data, likes, comments and map markers. Each
 * call returns a status-code wrapper, and each deletion form raises its own event typed with the
 * resulting HttpStatusCode.
 */
using Windows.Foundation;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;

using System.Net;
using LanviTix.WinUI.Common.Models.PhotoShare;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IPhotoShareService
{
    Task<PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProfileResponseV3>> GetProfileV3Async(bool verbose = true);

    Task<PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProfileResponseV3>> UpdateProfileV3Async
        (PhotoShareProfilePartialUpdateRequestV3 photoShareProfilePartialUpdateRequest, bool verbose = true);

    Task<PhotoShareDetailedHttpStatusCodeResponse<PhotoShareProvisioningStatusResponseV3?>> PostProvisionV3Async(
        PhotoShareProvisionPostRequestV3 photoShareProvisionPostRequest, bool verbose = true);

    /// <summary>
    /// Unlike the other V3 calls, this deletion returns the plain wrapper with the status code
    /// itself as payload, the same type DeleteProfileEventV3 carries.
    /// </summary>
    Task<HttpStatusCodeResponse<HttpStatusCode>> DeleteProfileV3Async();

    event TypedEventHandler<IPhotoShareService, HttpStatusCode> DeleteProfileEventV3;

    /// <summary>
    /// The version parameter has a default, so every caller that omits it requests the same
    /// version.
    /// </summary>
    Task<HttpStatusCodeResponse<PhotoShareProfileResponse>> GetProfileAsync(string version = "2024-12-16");

    Task<HttpStatusCodeResponse<string>> PutProfileAsync(
        PhotoShareProfilePartialUpdateRequest photoShareProfilePartialUpdateRequest);

    Task<HttpStatusCodeResponse<string>> UploadPhotoAsync(PhotoUploadRequestV2 photoUploadRequestV2);

    Task<HttpStatusCodeResponse<string[]>> GetMyIdsAsync();

    Task<HttpStatusCodeResponse<string[]>> GetPopularPhotosAsync();

    Task<HttpStatusCodeResponse<string[]>> GetNearyByPhotosAsync(double latitude, double longitude);

    Task<HttpStatusCodeResponse<PhotoShareCommentResponse[]>> GetCommentsAsync(string photoId);

    /// <summary>
    /// Like and Unlike return the HTTP status code as their payload, with no body.
    /// </summary>
    Task<HttpStatusCodeResponse<HttpStatusCode>> LikeAsync(string photoId);

    Task<HttpStatusCodeResponse<HttpStatusCode>> UnlikeAsync(string photoId);

    /// <summary>
    /// Size defaults to 100 when it is not given.
    /// </summary>
    Task<HttpStatusCodeResponse<PhotoResponse>> GetPhotoThumbnailAsync(string photoId, int size = 100);

    Task<HttpStatusCodeResponse<PhotoDataResponse>> GetPhotoDataAsync(string photoId);

    Task<HttpStatusCodeResponse<PhotoShareVoteResponse>> GetLikeVoteAsync(string photoId);

    Task<HttpStatusCodeResponse<HttpStatusCode>> DeleteProfileAsync();

    event TypedEventHandler<IPhotoShareService, HttpStatusCode> DeleteProfileEvent;

    Task<HttpStatusCodeResponse<HttpStatusCode>> PostCommentAsync(
        string photoId, PhotoShareCommentResponse comment);

    /// <summary>
    /// Returns a string payload; GetMyMarkersByTokenAsync below takes a markers token string.
    /// </summary>
    Task<HttpStatusCodeResponse<string>> GetMyMarkersTokenAsync();

    Task<HttpStatusCodeResponse<PhotoShareMarker[]>> GetMyMarkersByTokenAsync(string markersToken);

    /// <summary>
    /// Fetch a url to get the photoshare markers
    /// </summary>
    Task<HttpStatusCodeResponse<string>> GetMyMarkersWithTokenURLAsync();

    /// <summary>
    /// Returns the photoshare markers inside one zoom/x/y quad portion.
    /// </summary>
    Task<HttpStatusCodeResponse<PhotoShareMarker[]>> GetPopularMarkersByQuadZoneAsync(
        int quadPortionZoom, int quadPortionX, int quadPortionY);
}
