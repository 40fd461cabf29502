/*
 * Maps one webhook activity record from JSON, linking it to its webhook and to the handle of the
 * key used.
 */
using LanviTix.WinUI.Core.Enums.Webhook;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookActivity
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("webhook_id")]
    public string WebhookId { get; set; }

    /// <summary>
    /// Both timestamps are kept as the raw strings received and are not parsed into dates.
    /// </summary>
    [JsonProperty("created_at")]
    public string CreatedAt { get; set; }

    [JsonProperty("updated_at")]
    public string UpdatedAt { get; set; }

    [JsonProperty("type")]
    public string Type { get; set; }

    /// <summary>
    /// Status is an enum, so the JSON value must map onto a WebhookActivityStatus member for
    /// deserialization to succeed.
    /// </summary>
    [JsonProperty("status")]
    public WebhookActivityStatus Status { get; set; }

    [JsonProperty("key_handle")]
    public string KeyHandle { get; set; }
}
