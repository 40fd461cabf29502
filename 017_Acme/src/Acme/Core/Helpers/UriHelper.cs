/*
 * Builds and checks URLs. It merges query parameters into a URI and can leave out parameters that
 * are still at their default value. It turns a string into an absolute Uri and logs when it
 * cannot. It also tests whether a link uses https on an allowed host or one of its subdomains.
 * CreateUriWithParameterAvoidDefaultValues only filters its input and then relies on
 * CreateUriWithParamters for the merge.
 */
using System.Web;
using Microsoft.Extensions.Logging;

namespace Acme.Core.Helpers;

public static class UriHelper
{
    public const string FallbackUrl = "https://forecast-app.example/";

    private static readonly HashSet<string> AllowedHosts = new(StringComparer.OrdinalIgnoreCase)
    {
        "forecast-company.example", "forecast-app.example"
    };

    public static string CreateUriWithParamters(string uriString,
        Dictionary<string, object> parameterValueList)
    {
        // With no parameters the input string comes back as it was, without passing through
        // UriBuilder.
        if (parameterValueList == null || parameterValueList.Count == 0)
            return uriString;

        var uriBuilder = new UriBuilder(uriString);
        var parameterValues = HttpUtility.ParseQueryString(uriBuilder.Query);

        foreach (var parameterValue in parameterValueList)
            parameterValues[parameterValue.Key] = parameterValue.Value?.ToString()?.ToLower();

        var parameters = parameterValues.ToString();
        uriBuilder.Query = parameters;
        
        return uriBuilder.ToString();
    }

    public static string CreateUriWithParameterAvoidDefaultValues(string uriString,
        Dictionary<string, (object DefaultValue, object SelectedValue)> parameterValueList)
    {
        // object.Equals compares boxed values by value, so a selected 5 against a default 5 is
        // dropped. If every entry matches its default, the empty dictionary makes the caller
        // return uriString unchanged.
        var selectedParameterList = parameterValueList
            .Where(e => !Equals(e.Value.SelectedValue, e.Value.DefaultValue))
            .ToDictionary(e => e.Key, e => e.Value.SelectedValue)!;

        var ret = CreateUriWithParamters(uriString, selectedParameterList);

        return ret;
    }
    
    public static Uri ToSafeUri(this string? url, ILogger? logger, string context)
    {
        if (!string.IsNullOrWhiteSpace(url) &&
            Uri.TryCreate(url, UriKind.Absolute, out var uri))
        {
            return uri;
        }

        // Falls back to the shared logger; when neither logger is available, the ?. calls skip
        // logging entirely.
        var log = logger ?? LoggingExtensions._logger;

        // Null or blank input returns null, while a string that is not blank but is still invalid
        // returns the fallback URL instead.
        if (string.IsNullOrWhiteSpace(url))
        {
            log?.LogWarning(
                "UriHelper.ToSafeUri: URL was null/empty where a value was expected; no link produced. Context={Context}",
                context);
            return null;
        }

        log?.LogError(
            "UriHelper.ToSafeUri: '{Url}' is not a valid absolute Uri; falling back to {FallbackUrl}. Context={Context}",
            url,
            FallbackUrl,
            context);

        return new Uri(FallbackUrl);
    }
    
    public static bool IsDeepLinkValidUrl(string urlLink)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(urlLink))
                return false;

            var url = urlLink.Trim();

            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
                return false;

            var host = uri.Host.ToLower();

            // Only https passes, so an http link to an allowed host is rejected.
            if (uri.Scheme != Uri.UriSchemeHttps) return false;

            if (AllowedHosts.Contains(host))
                return true;

            foreach (var allowed in AllowedHosts)
                if (host.EndsWith("." + allowed))
                    return true;

            return false;
        }
        catch (Exception e)
        {
            return false;
        }
    }
}
