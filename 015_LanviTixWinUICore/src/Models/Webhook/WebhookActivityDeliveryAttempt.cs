/*
 * Maps one delivery attempt for a webhook activity from JSON. It links the attempt to its webhook
 * and activity and records timing, status and error code.
 */
using LanviTix.WinUI.Core.Enums.Webhook;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookActivityDeliveryAttempt
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("webhook_id")]
    public string WebhookId { get; set; }

    [JsonProperty("activity_id")]
    public string ActivityId { get; set; }

    [JsonProperty("started_at")]
    public string StartedAt { get; set; }

    [JsonProperty("completed_at")]
    public string CompletedAt { get; set; }

    [JsonProperty("status")]
    public WebhookActivityDeliveryAttemptStatus Status { get; set; }

    [JsonProperty("error_code")]
    public WebhookActDeliveryErrorCode ErrorCode { get; set; }

    /// <summary>
    /// The status code is nullable, so it stays null when the JSON has no value for it. The other
    /// fields keep their type defaults.
    /// </summary>
    [JsonProperty("http_status_code")]
    public int? HttpStatusCode { get; set; }
}
