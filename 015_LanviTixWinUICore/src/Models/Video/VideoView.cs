/*
 * The JSON message shape pairing a VideoViewPayload with type and action strings, which default to
 * "video" and "view".
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Video;

public class VideoView
{
	[JsonProperty("payload")]
	public VideoViewPayload VideoViewPayload { get; set; }

	[JsonProperty("type")]
	public string Type { get; set; } = "video";

	[JsonProperty("action")]
	public string Action { get; set; } = "view";
}
