/*
 * Validates webhook URLs before use. IsValidURL applies its rules in order and returns the first
 * one that fails as a URLUnsuccessRequiredResult, and DNSResolvesAsync separately checks that the
 * host resolves to at least one address. The coordinate bounds and label string are static values
 * exposed to callers.
 */
using LanviTix.WinUI.Core.Enums.Webhook;
using LanviTix.WinUI.Core.Interfaces.Webhook;
using System.Net;
using System.Net.Sockets;

namespace LanviTix.WinUI.Core.Helpers;

public static class WebhookHelper
{
    public static double MinLatitude { get; } = -90.0;
    public static double MaxLatitude { get; } = 90.0;
    public static double MinLongitude { get; } = -180.0;
    public static double MaxLongitude { get; } = 180.0;
    public readonly static string WebhookLabel = "Webhook created in LanviTix (Windows)";

    public static async Task<bool> DNSResolvesAsync(IWebhook? webhookProvisionRequest)
    {
        var resolves = await DNSResolvesAsync(webhookProvisionRequest?.Url);
        return resolves;
    }

    /// <summary>
    /// A null or relative url makes new Uri throw, and a failed lookup throws too; all of these
    /// return false instead of reaching the caller.
    /// </summary>
    public static async Task<bool> DNSResolvesAsync(string? url)
    {
        try
        {
            //We know this is valid at this point
            var uri = new Uri(url!);

            var ipHostEntries = await Dns.GetHostAddressesAsync(uri.Host);
            return ipHostEntries.Length > 0;
        }
        catch
        {
            return false;
        }
    }

    public static (bool isValid, URLUnsuccessRequiredResult value) ContainsValidURL(IWebhook? webhook)
        => IsValidURL(webhook?.Url);

    public static (bool isValid, URLUnsuccessRequiredResult value) IsValidURL(string? urlValid)
    {
        if (urlValid != null)
        {
            var trimmed = urlValid.Trim();
            if (string.IsNullOrEmpty(trimmed))
            {
                return (false, URLUnsuccessRequiredResult.NotEmpty);
            }

            // The limit applies after trimming: 2048 characters pass and 2049 fail.
            if (trimmed.Length > 2048)
            {
                return (false, URLUnsuccessRequiredResult.URLMaxLength);
            }

            var isValid = Uri.IsWellFormedUriString(trimmed, UriKind.Absolute);
            if (isValid)
            {
                var result = new Uri(trimmed);
                if (result.Scheme != Uri.UriSchemeHttps)
                {
                    return (false, URLUnsuccessRequiredResult.UriSchemeHttps);
                }

                //Don't want users to provision for localhost

                if (IsLocalhost(result))
                {
                    return (false, URLUnsuccessRequiredResult.NotLocalHost);
                }
                if (ContainsLoopbackHost(result))
                {
                    return (false, URLUnsuccessRequiredResult.NotLoopbackHost);
                }

                return (true, URLUnsuccessRequiredResult.None);
            }

            return (false, URLUnsuccessRequiredResult.WellFormedUri);
        }
        return (false, URLUnsuccessRequiredResult.NotEmpty);
    }

    private static bool IsLocalhost(Uri uri)
    {
        var host = uri.Host.ToLower();
        // Uri.Host keeps the brackets around IPv6 literals, which the "[::1]" entry matches.
        var localhostNames = new[]
        {
            "localhost", "127.0.0.1", "::1", "[::1]"
        };

        if (localhostNames.Contains(host))
        {
            return true;
        }

        return false;
    }

    public static bool ContainsLoopbackHost(Uri uri)
    {
        var host = uri.Host.ToLower();

        if (System.Net.IPAddress.TryParse(host, out var ip))
        {
            var ipBytes = ip.GetAddressBytes();
            return ip.AddressFamily == AddressFamily.InterNetwork && ipBytes[0] == 127;
        }

        return false;
    }

    public static string? GetHierPart(string url)
    {
        var uriComponents = url.Split("://", StringSplitOptions.None);
        // Check if the string is split correctly
        if (uriComponents.Length != 2)
        {
            return null;
        }
        return uriComponents[1];
    }
}
