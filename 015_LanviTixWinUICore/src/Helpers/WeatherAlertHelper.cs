/*
 * Classifies alert links by the shape of their path: a trimmed, absolute http or https URL is
 * split into non-empty path segments, which must match a fixed pattern. Any parse failure or
 * thrown exception gives false instead of an error.
 */
namespace LanviTix.WinUI.Core.Helpers;

public static class WeatherAlertHelper
{
    public static bool IsDetailUKWeatherAlertLink(string url)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return false;
            }

            if (!Uri.TryCreate(url.Trim(), UriKind.Absolute, out var uri))
            {
                return false;
            }

            if (uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp)
            {
                return false;
            }

            // AbsolutePath leaves out the query and fragment, and empty entries are dropped, so
            // "/uk/details/{guid}/?x=1" still yields three segments.
            var segments = uri.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (segments.Length != 3)
            {
                return false;
            }

            // The third segment is unescaped and must then be a hyphenated 32-digit GUID (format
            // "D"); a GUID in braces or without hyphens is rejected.
            return segments[0].Equals("uk", StringComparison.OrdinalIgnoreCase) &&
                    segments[1].Equals("details", StringComparison.OrdinalIgnoreCase) &&
                    Guid.TryParseExact(Uri.UnescapeDataString(segments[2]), "D", out _);
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static bool IsUSAWeatherAlertLink(string url)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(url)) return false;

            if (!Uri.TryCreate(url.Trim(), UriKind.Absolute, out var uri)) return false;

            if (uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp) return false;

            var segments = uri.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (segments.Length != 4) return false;

            // Only the first three segments are checked; the fourth can be any non-empty text.
            return segments[0].Equals("alerts", StringComparison.OrdinalIgnoreCase) &&
                    segments[1].Equals("v2", StringComparison.OrdinalIgnoreCase) &&
                    segments[2].Equals("nonvtec", StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception)
        {
            return false;
        }
    }
}
