using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Video;

public class VideoViewPayload
{
	[JsonProperty("wid")]
	public string VideoWatcherId { get; set; }

	[JsonProperty("vid")]
	public string VideoId { get; set; }

	[JsonProperty("sid")]
	public string SessionId { get; set; }

    /// <summary>
    /// Set to true if it is from a push notification.
    /// </summary>
    [JsonProperty("push", NullValueHandling = NullValueHandling.Ignore)]
	public bool? FromPushNotification { get; set; }
}
