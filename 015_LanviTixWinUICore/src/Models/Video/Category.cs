using Newtonsoft.Json;
using ReactiveUI;
using System.Collections.ObjectModel;

namespace LanviTix.WinUI.Core.Models.Video;

/// <summary>
/// Video category as returned by the API; also used as a group heading with its own list of
/// entries.
/// </summary>
public class Category
{
    /// <summary>
    /// Category Id
    /// </summary>
    [JsonProperty("id")]
    public int Id { get; set; }

	/// <summary>
	/// Category Name
	/// </summary>
	[JsonProperty("name")]
	public string Name { get; set; }

    /// <summary>
    /// Category Position
    /// </summary>
    [JsonProperty("position", NullValueHandling = NullValueHandling.Ignore)]
    public int Position { get; set; }

    /// <summary>
    /// Category count
    /// </summary>
    [JsonProperty("video_count", NullValueHandling = NullValueHandling.Ignore)]
    public int Count { get; set; }
	
    /// <summary>
    /// Category Css Class Name
    /// </summary>
    [JsonProperty("css_class_name", NullValueHandling = NullValueHandling.Ignore)]
    public string ClassName { get; set; }
}

/// <summary>
/// Pairs a category with the observable list of entries shown under it.
/// </summary>
public record CategoryVideoListInfo
 (
	    Category Category,
	    ObservableCollection<VideoEntryContainer> VideosListing
	)
{
	public Category Category { get; init;} = Category;

	public ObservableCollection<VideoEntryContainer> VideosListing { get; init; } = VideosListing;
}
