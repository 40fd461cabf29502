/*
 * Toast payload that reads details_url and id from the notification JSON on top of the base
 * fields.
 */
using Newtonsoft.Json;

using LanviTix.WinUI.Core.Classes.ToastPush;

namespace LanviTix.WinUI.Common.Classes.ToastPush;

public class AusPayload : ToastPayloadBase
{
    [JsonProperty("details_url")]
    public string DetailsUrl { get; set; }

    [JsonProperty("id")]
    public string Id { get; set; }
}
