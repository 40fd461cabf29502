/*
 * Groups scope strings as static expression-bodied properties that return the same literal on
 * every read and keep no state; all five share one host and differ only in their API path and
 * final segment.
 */
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Common.Classes;

public static class ApiScopes
{
    public static string PhotoShareProfileScope => "https://login.weatherapp.example/applications-api/Application.PhotoShare";
    public static string LiveVideoChaProfileScope => "https://login.weatherapp.example/applications-api/Application.Chat";
    public static string PhotoShareAssetsScope => "https://login.weatherapp.example/photoshare-api/User";
    public static string WebhooksScope => "https://login.weatherapp.example/webhooks-api/User";
    public static string WebhooksProvisioningScope => "https://login.weatherapp.example/applications-api/Application.Webhooks";
}
