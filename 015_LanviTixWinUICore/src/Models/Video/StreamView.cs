/*
 * The JSON message shape pairing a StreamViewPayload with type and action strings, which default
 * to "stream" and "view".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LanviTix.WinUI.Core.Models.Video;

public class StreamView
{
    [JsonProperty("payload")]
    public StreamViewPayload StreamViewPayload { get; set; }

    [JsonProperty("type")]
    public string Type { get; set; } = "stream";

    [JsonProperty("action")]
    public string Action { get; set; } = "view";
}
