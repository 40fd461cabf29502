/*
 * Holds one shared photo's metadata as read from JSON. Each property maps to a snake_case key and
 * stores its value through RaiseAndSetIfChanged, so both deserializing and later edits raise
 * change notifications, but only when the new value differs from the old one. When a key is absent
 * from the payload, the counters stay at 0 and the strings stay null.
 */
using Newtonsoft.Json;

using ReactiveUI;

using System.ComponentModel;

using WinRT;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public partial class PhotoDataResponse : ReactiveObject
{
    private string _published;

    [JsonProperty("published")]
    public string Published
    {
        get => _published;
        set => this.RaiseAndSetIfChanged(ref _published, value);
    }

    private string _publisher;

    [JsonProperty("publisher")]
    public string Publisher
    {
        get => _publisher;
        set => this.RaiseAndSetIfChanged(ref _publisher, value);
    }

    private string _location;

    [JsonProperty("location")]
    public string Location
    {
        get => _location;
        set => this.RaiseAndSetIfChanged(ref _location, value);
    }

    private string _description;

    [JsonProperty("description")]
    public string Description
    {
        get => _description;
        set => this.RaiseAndSetIfChanged(ref _description, value);
    }

    /// <summary>
    /// Counters compare by value, so setting 3 over an existing 3 raises no notification.
    /// </summary>
    private int _commentCount;

    [JsonProperty("comment_count")]
    public int CommentCount
    {
        get => _commentCount;
        set => this.RaiseAndSetIfChanged(ref _commentCount, value);
    }

    private int _likeCount;

    [JsonProperty("like_count")]
    public int LikeCount
    {
        get => _likeCount;
        set => this.RaiseAndSetIfChanged(ref _likeCount, value);
    }

    private int _flagCount;

    [JsonProperty("flag_count")]
    public int FlagCount
    {
        get => _flagCount;
        set => this.RaiseAndSetIfChanged(ref _flagCount, value);
    }

    private int _viewCount;

    [JsonProperty("view_count")]
    public int ViewCount
    {
        get => _viewCount;
        set => this.RaiseAndSetIfChanged(ref _viewCount, value);
    }

    /// <summary>
    /// ImageUrl keeps the raw string from the payload; nothing here parses or validates it.
    /// </summary>
    private string _imageUrl;

    [JsonProperty("image_url")]
    public string ImageUrl
    {
        get => _imageUrl;
        set => this.RaiseAndSetIfChanged(ref _imageUrl, value);
    }
}
