/*
 * Reads a JSON object whose "broadcast" key holds one Broadcast, null included.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Video;

public class LiveBroadcast
{
	[JsonProperty("broadcast", NullValueHandling = NullValueHandling.Include)]
	public Broadcast Broadcast { get; set; }
}
