/*
 * Location-zoom toast payload whose occurred_at value is kept as an unparsed string.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Classes.ToastPush;

public class HurricanePayload : LocationZoomPayload
{
    [JsonProperty("occurred_at")]
    public string OccurredAt { get; set; }
}
