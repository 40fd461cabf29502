/*
 * Classifies HTTP status codes: 200–299 count as success and 500–599 as server error, both bounds
 * inclusive. The nullable overloads return false for null.
 */
using System.Net;

namespace Acme.Core;

public static class HttpExtensions
{
    public static bool IsSuccessCode(int statusCode)
    {
        // The int overload checks the range itself, and the enum overload casts and reuses it, so
        // an undefined value such as 250 still counts as success.
        if (statusCode < 200) return false;
        if (statusCode > 299) return false;
        return true;
    }
    public static bool IsSuccessCode(this HttpStatusCode statusCode)
    {
        return IsSuccessCode((int)statusCode);
    }
    public static bool IsSuccessCode(this HttpStatusCode? statusCode)
    {
        return statusCode != null && (statusCode >= HttpStatusCode.OK && statusCode <= (HttpStatusCode)299);
    }

    public static bool IsServerErrorCode(this HttpStatusCode statusCode)
    {
        return statusCode >= HttpStatusCode.InternalServerError && statusCode <= (HttpStatusCode)599;
    }
    public static bool IsServerErrorCode(this HttpStatusCode? statusCode)
    {
        return statusCode != null && (statusCode >= HttpStatusCode.InternalServerError && statusCode <= (HttpStatusCode)599);
    }
}
