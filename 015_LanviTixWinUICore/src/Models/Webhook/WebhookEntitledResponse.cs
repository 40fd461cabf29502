/*
 * Maps a JSON response that carries only an entitlement flag.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookEntitledResponse
{
    [JsonProperty("entitled")]
    public bool Entitled { get; set; }
}
