/*
 * Maps a webhook key record from JSON: its id, handle, enabled flag and signing secret.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookActiveKey
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("handle")]
    public string Handle { get; set; }

    [JsonProperty("enabled")]
    public bool Enabled { get; set; }

    [JsonProperty("signing_secret")]
    public string SigningSecret { get; set; }
}
