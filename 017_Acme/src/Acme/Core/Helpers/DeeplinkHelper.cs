
namespace Acme.Core.Helpers;

public static class DeeplinkHelper
{
    public static string GenerateDeeplink(string linkSuffix, DeeplinkType? deeplinkType = null)
    {
        var type = deeplinkType ?? DefaultDeepLinkType;

        return (type == DeeplinkType.Https ? DeeplinkHttpsBaseUrl : DeeplinkAppBaseUrl) + "/" + linkSuffix;
    }

    public static Uri GenerateDeeplinkUri(string linkSuffix, DeeplinkType? deeplinkType)
    {
        var instance = GenerateDeeplink(linkSuffix, deeplinkType);

        return new(instance);
    }

    public static string DeeplinkHttpsBaseUrl { get; } = "https://forecast-app.example";
    public static string DeeplinkAppBaseUrl { get; } = "lanvitix:/";
    /// <summary>
    /// Settable and shared process-wide, so changing it affects every later call that passes no
    /// type.
    /// </summary>
    public static DeeplinkType DefaultDeepLinkType { get; set; } = DeeplinkType.Https;
}
