/*
 * Maps a webhook activity payload from JSON, with a type, text, title and a free-form data value.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookActivityPayload
{
    [JsonProperty("type")]
    public string Type { get; set; }

    [JsonProperty("text")]
    public string Text { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    /// <summary>
    /// Because the type is object, Json.NET fills this with its own token types for nested JSON
    /// objects and arrays.
    /// </summary>
    [JsonProperty("data")]
    public object Data { get; set; }
}
