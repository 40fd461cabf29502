/*
 * Maps a webhook language as a name and an ISO 639 code. Both are enums read and written as text.
 */
using LanviTix.WinUI.Core.Enums.Webhook;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookLangResponse
{
    /// <summary>
    /// StringEnumConverter makes these serialize as member names rather than numbers, and an
    /// unmatched name fails deserialization.
    /// </summary>
    [JsonProperty("name")]
    [JsonConverter(typeof(StringEnumConverter))]
    public WebhookLangName Name { get; set; }

    [JsonProperty("iso639_code")]
    [JsonConverter(typeof(StringEnumConverter))]
    public WebhookLangIso639Code Iso639Code { get; set; }
}
