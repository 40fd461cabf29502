/*
 * Extends the status-code response with the server's list of failure details and the raw response
 * text. The primary constructor leaves both null; only the second constructor, which always passes
 * a default model, fills them.
 */
using System.Net;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoShareDetailedHttpStatusCodeResponse<TModel>(HttpStatusCode? httpStatusCode, TModel model = default)
    : HttpStatusCodeResponse<TModel>(httpStatusCode, model)
{
    public PhotoShareDetailedHttpStatusCodeResponse(HttpStatusCode? httpStatusCode,
        List<PhotoShareProvisionPostResponse422V3ExceptionDetail> serverFaildDetails, string rawResponse) : this(httpStatusCode, model: default)
    {
        ServerFaildDetails = serverFaildDetails;
        RawResponse = rawResponse;
    }

    public List<PhotoShareProvisionPostResponse422V3ExceptionDetail> ServerFaildDetails { get; }
    public string RawResponse { get; }
}
