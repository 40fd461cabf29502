using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Classes.ToastPush;

/// <summary>
/// Notification payload carrying a deep link to open.
/// </summary>
public class DeepLinkPayload : ToastPayloadBase
{
    [JsonProperty("deep_link")]
    public string DeepLink { get; set; }
}
