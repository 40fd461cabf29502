/*
 * The JSON payload carrying two identifier strings under the keys "wid" and "sid".
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Video;

public class StreamViewPayload
{
    [JsonProperty("wid")]
    public string VideoWatcherId { get; set; }

    [JsonProperty("sid")]
    public string SessionId { get; set; }
}
