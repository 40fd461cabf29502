/*
 * One page of videos read from JSON: a VideoEntry list plus a Meta whose next_page string is kept
 * as given.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.Video;

public class Meta
{
	[JsonProperty("next_page")]
	public string NextPage { get; set; }
}

public class VideosListing
{
	[JsonProperty("videos")]
	public List<VideoEntry> Videos { get; set; }

	[JsonProperty("meta")]
	public Meta Meta { get; set; }
}
