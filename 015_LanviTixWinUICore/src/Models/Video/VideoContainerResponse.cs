/*
 * Two wrappers that read the same VideoEntry shape from either a "video" or a "web_video" JSON
 * key.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Video;

public class VideoContainerResponse
{
    [JsonProperty("video")]
    public VideoEntry VideoEntry;
}

public class WebVideoContainerResponse
{
    [JsonProperty("web_video")]
    public VideoEntry VideoEntry;
}
