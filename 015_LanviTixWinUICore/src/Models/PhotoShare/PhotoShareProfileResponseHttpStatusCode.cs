/*
 * Pairs the HTTP status of a profile request with the profile it returned. Both are set once in
 * the constructor, and the profile stays null unless one is passed.
 */
using System.Net;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoShareProfileResponseHttpStatusCode
{
    public PhotoShareProfileResponseHttpStatusCode(HttpStatusCode httpStatusCode, PhotoShareProfileResponse? photoShareProfileResponse = null)
    {
        HttpStatusCode = httpStatusCode;
        PhotoShareProfileResponse = photoShareProfileResponse;
    }

    public HttpStatusCode HttpStatusCode { get; }
    public PhotoShareProfileResponse? PhotoShareProfileResponse { get; }
}
