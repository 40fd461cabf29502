/*
 * Maps a webhook profile from JSON: ids, timestamps, account id, entitlement flag and the list of
 * its webhooks.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookProfileResponse
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("created_at")]
    public string CreatedAt { get; set; }

    [JsonProperty("updated_at")]
    public string UpdatedAt { get; set; }

    /// <summary>
    /// This is null when the JSON has no "webhooks" key, not an empty list.
    /// </summary>
    [JsonProperty("webhooks")]
    public List<WebhookResponse> Webhooks { get; set; }

    [JsonProperty("account_id")]
    public string AccountId { get; set; }

    [JsonProperty("entitled")]
    public bool Entitled { get; set; }
}
